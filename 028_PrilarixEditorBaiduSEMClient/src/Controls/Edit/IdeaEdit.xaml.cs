/*
 * Edits one or many ad creatives in a WPF panel: it loads the chosen rows, writes each field
 * change back across the selected accounts, and shows text and picture previews along with the
 * bound images. LoadData queues the selected keys on a timer task. Timer_SetValueEvent then either
 * fills the fields from one stored row through SelectChanged and WriteUIValue, or clears them for
 * batch editing through ResetValueMulty. Field edits are saved when a box loses focus or Enter is
 * pressed; they pass through EditCheck and reach one of the two EditBatchMethod overloads, which
 * run per account in parallel under a progress dialog. The host supplies the selection delegates
 * and calls SetAcc before images can be added, while two restartable DispatcherTimers rebuild the
 * previews from the current text.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    using Prilarix.Editor.BaiduSEM.Bll;
    using Prilarix.Editor.BaiduSEM.Helper;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using Prilarix.Data.V3;
    using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
    using Prilarix.Editor.BaiduSEM.Client.Config;
    using Prilarix.Editor.BaiduSEM.Model;
    using System.Windows.Threading;
    using QuaveNor.Ellanix.V4;
    using static QuaveNor.Ellanix.V4.Account;
    using QuaveNor.SEM;
    using Prilarix.Common;
    using Prilarix.Control;
    using QuaveNor;
    using Sem = Prilarix.Data.V3.Sem;
    using System.Collections.Concurrent;
    using System.Threading.Tasks;
    using LogHelper = Prilarix.Editor.BaiduSEM.Client.LogHelper;
    using TabEditModel = Prilarix.Editor.SogouSEM.Model.TabEditModel;
    using ProgressHelper = Prilarix.Editor.BaiduSEM.Client.Controls.Progress.ProgressHelper;

    /// <summary>
    /// IdeaEdit.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaEdit : UserControl
    {
        /// <summary>
        /// Restartable timer for the text preview. DelayPreviewText restarts it, and
        /// TextPreviewTimer_Tick stops it after one run, so each burst of typing draws the preview
        /// once.
        /// </summary>
        private DispatcherTimer textPreviewTimer;

        /// <summary>
        /// Edit mode recorded by LoadData. True forces batch editing, null with no keys clears the
        /// panel, and otherwise a single key selects single-row editing in Timer_SetValueEvent.
        /// </summary>
        private bool? isMulty = false;

        /// <summary>
        /// Restartable timer for the picture preview, handled by TimerPicSet_Event and restarted by
        /// DelayPreviewText_TabPic.
        /// </summary>
        private DispatcherTimer textPreviewTimer_TabPic;

        private IdeaPreviewModel previewModel = new IdeaPreviewModel();
        private Controls.Modules.PicIdeaPreviewModel previewModel_TabPic = new Controls.Modules.PicIdeaPreviewModel();

        /// <summary>
        /// Images bound to the loaded creative, or shared by all selected creatives in batch mode.
        /// The style group box filters it by Type, and the image selector reads it through
        /// GetImageList.
        /// </summary>
        private ObservableCollection<ImageSelectorItem> allImageItem = new ObservableCollection<ImageSelectorItem>();
        /// <summary>
        /// Watermark and status text shown in batch mode. DeserializeData also treats this exact
        /// text as no value.
        /// </summary>
        private readonly string const_tipvalue = "请编辑创意属性";
        /// <summary>
        /// Host-supplied delegate that returns the selected rows grouped by account, each with its
        /// list of keys.
        /// </summary>
        public Func<List<SelectedIndex<long>>> GetSelectedKey;
        /// <summary>
        /// Host-supplied delegate that returns the extended selection model. It includes
        /// except-selection mode, the per-account indexes and excluded ids, and both batch saves
        /// and tag editing use it.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;
        /// <summary>
        /// Host-supplied selection count. The object overload of EditBatchMethod uses it to drop
        /// blank values when more than one row is selected, and both overloads use it as the
        /// progress maximum.
        /// </summary>
        public Func<int> GetSelectedCount;

        private Dictionary<string, SqlColumn> Fields;

        /// <summary>
        /// 刷新列表
        /// </summary>
        public Action RefreshGrid;

        /// <summary>
        /// Supplies the accounts that the dictionary overload of EditBatchMethod iterates, through
        /// TextBox_VisitUrl_GetDBKey.
        /// </summary>
        public Func<List<QuaveNor.Ellanix.V4.Account.AccItem>> getSelectAccount;

        /// <summary>
        /// False from LoadData until Timer_SetValueEvent finishes filling the panel. While it is
        /// false, EditCheck refuses saves and JwGroupBox_Style_Selected ignores style changes.
        /// </summary>
        private bool isload = false;

        private List<long> editfilter = new List<long>();
        /// <summary>
        /// The stored row of the single loaded creative, or null in batch or empty state. The
        /// focus-loss handlers compare against it so that an unchanged value is not saved again.
        /// </summary>
        private DataReaderItem? _Item;

        /// <summary>
        /// 列表选中项的结果
        /// </summary>
        private List<DataReader> editList = new List<DataReader>();
        /// <summary>
        /// Runs Timer_SetValueEvent for each task that LoadData queues.
        /// </summary>
        private LIFOTaskTimer timer;
        /// <summary>
        /// Keys from the latest load. Both previews render only when exactly one key is held, and
        /// EditCheck requires at least one key outside batch mode.
        /// </summary>
        private List<string> _GroupKeys = new List<string>();
        /// <summary>
        /// Lock object held while Timer_SetValueEvent clears or fills the panel and sets isload.
        /// </summary>
        private object _timerKey = MyGuid.NewGuid();

        /// <summary>
        /// Account filters stored by SetAcc. The image buttons and GetAccount map them to
        /// AppConfig.AccountList entries by parsed account id.
        /// </summary>
        private List<MLeftTreeFilter> mleftselector = new List<MLeftTreeFilter>();
        public Func<List<SelectedIndex<long>>> GetSelectedKeypraent;
        /// <summary>
        /// Set in Init and required by EditCheck before any save goes through.
        /// </summary>
        private bool isFirst;
        /// <summary>
        /// Set by ResetValueMulty, so that the next single-row WriteUIValue moves the image style
        /// box back to index 0 and then clears the flag.
        /// </summary>
        private bool isResetStyle;
        public IdeaEdit()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Wires every editor control to its save, preview and lookup handler, fills the pause
        /// combo, creates the load timer and both preview timers, and hands the image module its
        /// account source.
        /// </summary>
        private void Init()
        {

            // A click on the panel moves focus away from the text boxes, which triggers their
            // LostFocus saves.
            this.MouseLeftButtonDown += OnMouseLeftButtonDown;

            #region 创意推广样式1 控件DB绑定

            this.TextBox_Title.LostFocus += TextBox_Title_LostFocus;

            this.TextBox_Title.KeyDown += TextBox_Title_KeyDown;

            // Text changes only restart the preview timers; saving waits for focus loss or Enter.
            this.TextBox_Title.Changed += TextBox_ChangeText;

            this.TextBox_Desc1.LostFocus += TextBox_Desc1_LostFocus;

            this.TextBox_Desc1.KeyDown += TextBox_Desc1_KeyDown;

            this.TextBox_Desc1.Changed += TextBox_ChangeText;

            this.TextBox_Desc2.LostFocus += TextBox_Desc2_LostFocus;

            this.TextBox_Desc2.KeyDown += TextBox_Desc2_KeyDown;

            this.TextBox_Desc2.Changed += TextBox_ChangeText;

            this.TextBox_VisitUrl.LostFocus += TextBox_VisitUrl_LostFocus;

            this.TextBox_VisitUrl.KeyDown += TextBox_VisitUrl_KeyDown;

            // Both URL boxes share the same account lookup and domain source, and each reports
            // filled values to its own ValueChanged handler.
            this.TextBox_VisitUrl.GetDBKey += TextBox_VisitUrl_GetDBKeyItems;

            this.TextBox_VisitUrl.GetDomains += DomainHelper.GetDomainByAcc;

            this.TextBox_VisitUrl.ValueChanged += TextBox_VisitUrl_ValueChanged;

            this.TextBox_MobileVisitUrl.LostFocus += TextBox_MobileVisitUrl_LostFocus;

            this.TextBox_MobileVisitUrl.KeyDown += TextBox_MobileVisitUrl_KeyDown;

            this.TextBox_MobileVisitUrl.Changed += TextBox_ChangeText;
            this.TextBox_MobileVisitUrl.GetDBKey += TextBox_VisitUrl_GetDBKeyItems;

            this.TextBox_MobileVisitUrl.GetDomains += DomainHelper.GetDomainByAcc;

            this.TextBox_MobileVisitUrl.ValueChanged += TextBox_VisitMobileUrl_ValueChanged;
            this.Button_AddPc.Click += Button_AddPc_Click;

            this.Button_Addmobile.Click += Button_Addmobile_Click;

            #endregion

            this.TextBox_MiniProgramUrl.LostFocus += TextBox_MiniProgramUrl_LostFocus;

            this.TextBox_MiniProgramUrl.KeyDown += TextBox_MiniProgramUrl_KeyDown;

            this.MiniProgramUrlTip.MouseEnter += MiniProgramUrlTip_MouseEnter;

            this.JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;

            // Created in Init so that LoadData can queue tasks on it from the first call.
            this.timer = new LIFOTaskTimer(Timer_SetValueEvent);

            #region 暂停投放
            this.ComboBox_Pause.SetDataSource(Prilarix.Editor.BaiduSEM.Client.Common.CommonDataSource.GetPauseDataSource());

            this.ComboBox_Pause.Selected += ComboBox_Pause_Selected;

            #endregion

            #region 创意预览
            this.Creative_Preview.Selected += Creative_Preview_Selected;

            this.Button_Tab.Click += Button_Tab_Click;
            // Placeholder tag entry shown until a creative with tags is loaded; ResetValue and
            // WriteUIValue reuse the same text.
            this.ListBox_Default.ItemsSource = new List<MTabs>() {

                new MTabs()
                 {
                       TabDesc = "暂未添加网店推广标签，  ",
                       IsShowDesc = true
                 }
            };
            this.JwTextBlock_Default.Visibility = System.Windows.Visibility.Collapsed;
            this.textPreviewTimer = new System.Windows.Threading.DispatcherTimer();
            // The interval is EditorConfig.TextPreviewDelay milliseconds; this TimeSpan
            // constructor takes days, hours, minutes, seconds and milliseconds.
            this.textPreviewTimer.Interval = new TimeSpan(0, 0, 0, 0, EditorConfig.TextPreviewDelay);
            this.textPreviewTimer.Tick += TextPreviewTimer_Tick;
            // Starting the timer here draws the first preview once the delay has passed.
            this.DelayPreviewText();
            this.textPreviewTimer_TabPic = new System.Windows.Threading.DispatcherTimer();
            this.textPreviewTimer_TabPic.Interval = new TimeSpan(0, 0, 0, 0, EditorConfig.TextPreviewDelay);
            // The timer is enabled here and then restarted at once by DelayPreviewText_TabPic, so
            // the first picture preview runs one delay after construction.
            this.textPreviewTimer_TabPic.IsEnabled = true;
            this.textPreviewTimer_TabPic.Tick += TimerPicSet_Event;
            this.DelayPreviewText_TabPic();
            #endregion


            #region 创意图片
            // The image module asks this control for accounts, and GetAccount builds them from the
            // filters given to SetAcc.
            ModuleIdeaImage.GetAccs = GetAccount;


            #endregion

            isFirst = true;
        }


        /// <summary>
        /// 换行处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_MiniProgramUrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Checks the keyboard state rather than e.Key. Enter commits the value through the
            // focus-loss handler, which reads neither argument, so null is passed for both.
            if (!Keyboard.IsKeyDown(Key.Return))
                return;

            TextBox_MiniProgramUrl_LostFocus(null, null);
        }

        /// <summary>
        /// Enter commits the mobile URL the same way a focus loss does.
        /// </summary>
        private void TextBox_MobileVisitUrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Keyboard.IsKeyDown(Key.Return))
                return;

            TextBox_MobileVisitUrl_LostFocus(null, null);
        }

        /// <summary>
        /// Enter commits the PC URL the same way a focus loss does.
        /// </summary>
        private void TextBox_VisitUrl_KeyDown(object sender, KeyEventArgs e)
        {

            if (!Keyboard.IsKeyDown(Key.Return))
                return;

            TextBox_VisitUrl_LostFocus(null, null);
        }

        /// <summary>
        /// Enter commits the second description the same way a focus loss does.
        /// </summary>
        private void TextBox_Desc2_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Keyboard.IsKeyDown(Key.Return))
                return;

            TextBox_Desc2_LostFocus(null, null);
        }

        /// <summary>
        /// Enter commits the first description the same way a focus loss does.
        /// </summary>
        private void TextBox_Desc1_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Keyboard.IsKeyDown(Key.Return))
                return;

            TextBox_Desc1_LostFocus(null, null);
        }

        /// <summary>
        /// Enter commits the title the same way a focus loss does.
        /// </summary>
        private void TextBox_Title_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Keyboard.IsKeyDown(Key.Return))
                return;

            TextBox_Title_LostFocus(null, null);
        }

        #region 标签
        private void Creative_Preview_Selected(KeyValueItem obj)
        {
            try
            {
                // The selector key is parsed as an int, with 0 when it cannot be parsed, and picks
                // the text or the image preview.
                var index = Prilarix.Common.MyConvert.ToInt(obj.Key, 0);
                Change_PreviewGrid(index);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("创意预览  标签切换异常---2364：", ex);
            }

        }

        /// <summary>
        /// Opens the tag editor. A single-account ModuleTab opens when one row is selected or only
        /// one account still has selected creatives; otherwise ObjectiveAdd edits tags per account.
        /// Either result is then saved in a batch.
        /// </summary>
        private void Button_Tab_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectIndexs = GetExSelectedKey?.Invoke();
                // There is nothing to edit when no rows are picked outside except-selection mode.
                if (selectIndexs.GetSelected == null
                    || (selectIndexs.GetSelected.Count == 0 && !selectIndexs.IsExceptSelected))
                    return;

                if (selectIndexs.GetSelected.Count == 1
                    || Getaclseoncount(selectIndexs) == 1)
                {
                    var td = new ModuleTab(0, false);
                    // In except-selection mode GetSelected can be empty, so the account comes from
                    // the first entry of Accs.
                    if (selectIndexs.GetSelected.Count == 0)
                    {
                        td = new ModuleTab(Prilarix.Common.MyConvert.ToLong(selectIndexs.Accs[0].Aid, 0), true);
                    }
                    else
                    {
                        td = new ModuleTab(selectIndexs.GetSelected[0].accId,true);
                    }

                    // With one loaded creative, its stored tag list, a JSON string list,
                    // preselects the dialog; batch mode passes the whole selection instead.
                    if (_Item.HasValue)
                    {
                        td.SetGridselect(Prilarix.Common.MyJson.Deserialize<List<string>>((string)_Item.Value[Sem.IdeaEditor.Tabs]));
                    }
                    else
                    {
                        td.SetMuiltyValue(selectIndexs,0);
                    }

                    if (ShellWindow.PopupShowDialog("个性化标签", td, Window.GetWindow(this)))
                    {
                        TabEditModel tabitem = new TabEditModel();
                        tabitem = td.Result.Data;
                        // A TabEditModel binds to the object overload of EditBatchMethod, which
                        // sends the tag column to UpdataTabsEditor.
                        EditBatchMethod(Sem.IdeaEditor.Tabs, tabitem);
                    }

                }
                else
                {
                    ObjectiveAdd td = new ObjectiveAdd();
                    td.SetListViewSource(selectIndexs, _Item, true);
                    if (ShellWindow.PopupShowDialog("个性化标签", td, Window.GetWindow(this)))
                    {
                        Dictionary<long, TabEditModel> tabitem = new Dictionary<long, TabEditModel>();
                        // The per-account dictionary also binds to the object overload, because
                        // its value type is not string.
                        tabitem = td.Result.Data;
                       
                        EditBatchMethod(Sem.IdeaEditor.Tabs, tabitem);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意修改编辑标签批量处理异常---2428：", ex);
            }
        }
        #endregion

        #region 右侧列表上侧切换匹配列表

        /// <summary>
        /// 创意预览切换（文字 图片）
        /// </summary>
        /// <param name="index"></param>
        private void Change_PreviewGrid(int index)
        {
            // Only indexes 0 and 1 change visibility; any other index leaves both panels as they
            // are.
            switch (index)
            {
                case 0:
                    this.No_graph.Visibility = Visibility.Visible;
                    this.image_graph.Visibility = Visibility.Collapsed;

                    break;
                case 1:
                    this.image_graph.Visibility = Visibility.Visible;
                    this.No_graph.Visibility = Visibility.Collapsed;

                    break;
            }
        }
        #endregion

        #region 基本信息
        /// <summary>
        /// Each text change restarts both preview timers, so previews follow the typing without
        /// redrawing on every keystroke.
        /// </summary>
        private void TextBox_ChangeText()
        {
            DelayPreviewText();
            DelayPreviewText_TabPic();
        }

        /// <summary>
        /// 找交集
        /// </summary>
        /// <param name="source"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        private bool Intersect(List<ImageSelectorItem> source, ref List<ImageSelectorItem> query)
        {
            try
            {
                if (query == null && source == null)
                {
                    return true;
                }

                if (query == null || source == null)
                {
                    return true;
                }

                // Each account's lookup builds its own items, so images are matched by Md5 as
                // BImage.GetGroupBindImages matches them within one account.
                var items = query.FindAll(q => source.Exists(s => s.Md5 == q.Md5));

                if (items == null || items.Count == 0)
                {
                    return false;
                }

                query = items;

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  图片交集处理2——2562：", ex);
                return false;
            }
        }
        #endregion

        #region 初始化编辑数据
        /// <summary>
        /// Starts a load. It marks the panel as loading, records the mode, and queues the keys on
        /// the timer so that Timer_SetValueEvent does the work; it also restarts both previews so
        /// they follow the new selection.
        /// </summary>
        public void LoadData(List<string> obj, bool? aIsMuilty)
        {
            try
            {
                // Cleared first, so that focus-loss saves and style changes are ignored until the
                // queued task has filled the fields.
                this.isload = false;

                this.isMulty = aIsMuilty;

                var task = new TaskQueueState();
                task.TaskParam = new object[] { obj };
                this.timer.AddTask(task);
                DelayPreviewText();
                DelayPreviewText_TabPic();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  NEW获取初始化数据Loaddata异常 E95：", ex);
            }
        }

        /// <summary>
        /// Handles a queued load. Empty keys with a null mode clear the panel. A single key outside
        /// batch mode loads that creative, and every other case clears the fields for batch
        /// editing. isload is set again only at the end of these paths.
        /// </summary>
        private void Timer_SetValueEvent(TaskQueueState task)
        {
            try
            {
                if (task == null || task.TaskCancel || task.TaskParam == null)
                    return;

                var obj = task.TaskParam[0] as List<string>;

                // Checked again after reading the parameter, so a task cancelled in the meantime
                // stops before the panel is touched.
                if (task.TaskCancel)
                    return;

                // Keys from the previous load are dropped before the new ones are added, because
                // the previews and EditCheck read this list.
                this._GroupKeys.Clear();
                if (this.isMulty == null)
                {
                    if (obj == null || obj.Count == 0)
                    {
                        lock (this._timerKey)
                        {
                            this.ResetValue();

                            this._Item = null;

                            this.isload = true;
                        }

                        return;
                    }
                }

                lock (this._timerKey)
                {
                    #region 处理数据
                    if (obj != null)
                        this._GroupKeys.AddRange(obj);

                    if (this._GroupKeys.Count <= 1 && this.isMulty != true)
                    {
                        // This path reads the first key, which has three underscore-separated
                        // parts: the second is the account id and the third the idea id, and parts
                        // that cannot be parsed become 0. Example: g_12_345 loads idea 345 of
                        // account 12; any other part count leaves the fields as they were.
                        string[] values = obj[0].Split('_');

                        if (values != null && values.Length == 3)
                        {

                            SelectChanged(Prilarix.Common.MyConvert.ToLong(values[1], 0), Prilarix.Common.MyConvert.ToLong(values[2], 0));

                        }
                    }
                    else
                    {
                        ResetValueMulty();
                    }
                    #endregion

                    this.isload = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  NEW获取初始化数据Loaddata异常 E95：", ex);
            }
        }

        /// <summary>
        /// Reads one stored row. When it exists, the bound images are loaded and the fields are
        /// written; when it is missing, the panel is cleared. _Item is updated first, so later
        /// saves compare against this row.
        /// </summary>
        private void SelectChanged(long accId, long ideaId)
        {
            try
            {
                DataReaderItem? item = Prilarix.Editor.BaiduSEM.Bll.BIdea.GetSelectedItem(accId, ideaId);

                this._Item = item;

                if (this._Item.HasValue)
                {
                    this.GetSingleImageItem(accId, ideaId);
                }

                if (!item.HasValue)
                {
                    this.ResetValue();
                }
                else
                {
                    WriteUIValue(item.Value, accId);
                }

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  编辑区HomeAdd异常 E95：", ex);
            }
        }

        private void WriteUIValue(DataReaderItem item, long accId)
        {
            try
            {
                // The error list is set before the field writes, and ShowErrors does its own
                // InvokeHelper call.
                ShowErrors(item);

                InvokeHelper.Invoke(delegate
                {
                    // Watermarks are cleared because batch mode may have left the tip text in
                    // them.
                    this.TextBox_Title.Watermark = "";
                    this.TextBox_Desc1.Watermark = "";
                    this.TextBox_Desc2.Watermark = "";
                    this.TextBox_VisitUrl.Watermark = "";
                    this.TextBox_MobileVisitUrl.Watermark = "";
                    this.TextBox_MiniProgramUrl.Watermark = "";

                    this.TextBox_Title.Text = (string)item[Sem.IdeaEditor.Title];
                    this.TextBox_Desc1.Text = (string)item[Sem.IdeaEditor.Description1];
                    this.TextBox_Desc2.Text = (string)item[Sem.IdeaEditor.Description2];
                    this.TextBox_VisitUrl.Text = (string)item[Sem.IdeaEditor.PcDestinationUrl];

                    // A stored mobile URL of exactly ["www"] is shown as an empty box.
                    if (item[Sem.IdeaEditor.MobileDestinationUrl].ToString().Equals("[\"www\"]"))
                    {
                        this.TextBox_MobileVisitUrl.Text = "";
                    }
                    else
                    {
                        this.TextBox_MobileVisitUrl.Text = (string)item[Sem.IdeaEditor.MobileDestinationUrl];
                    }

                    // The flag comes from ResetValueMulty, so the first single load after batch
                    // editing returns the style box to showing all images.
                    if (this.isResetStyle)
                    {
                        this.JwGroupBox_Style.SelectedIndex = 0;

                        this.isResetStyle = false;
                    }

                    this.TextBox_MiniProgramUrl.Text = (string)item[Sem.IdeaEditor.MiniProgramUrl];

                    // Pause is stored as an int and selected by its string key; for example, 1
                    // selects the item whose key is "1".
                    int Pause = (int)item[Sem.IdeaEditor.Pause];

                    this.ComboBox_Pause.SetSelectedByKey($"{Pause}");

                    // The status name is looked up for the Baidu platform, the idea type and the
                    // PC device; an unknown code shows an empty label.
                    var status = QuaveNor.SEM.StatusManager.GetStatus(Prilarix.Common.EPlatform.Baidu, QuaveNor.EMaterialType.Idea, (int)item[Sem.IdeaEditor.Status], QuaveNor.EDevice.PC);

                    this.Label_Status.Content = status?.Name ?? string.Empty;

                    #region 标签
                    List<int> Tabs = null;
                    // Tag ids are read through the Sem.KeywordEditor.Tabs column and parsed as a
                    // JSON int list. A null result leaves the tag list as it was.
                    Tabs = Prilarix.Common.MyJson.Deserialize<List<int>>((string)item[Sem.KeywordEditor.Tabs]);
                    this.JwTextBlock_Default.Visibility = Visibility.Collapsed;
                    if (Tabs != null)
                    {
                        // A single id of 0 means no tag, so the placeholder is shown; a single
                        // nonzero id is shown by its name and color, with the description visible.
                        if (Tabs.Count == 1)
                        {
                            if (Tabs[0] != 0)
                            {
                                var itemTabs = Prilarix.Editor.BaiduSEM.Bll.BIdea.GetSelectedTabsItem(accId, Tabs[0]);

                                System.Windows.Media.BrushConverter brush1 = new System.Windows.Media.BrushConverter();

                                var temp = itemTabs.Value;

                                this.ListBox_Default.ItemsSource = new List<MTabs>() {

                                new MTabs()
                                 {
                                       TabDesc = (string)temp[Sem.TabsEditor.TabName],
                                       IsShowDesc = true,
                                      TabFill = (System.Windows.Media.Brush)brush1.ConvertFromString((string)temp[Sem.TabsEditor.tabColor])
                                 }
                            };
                            }
                            else
                            {
                                this.ListBox_Default.ItemsSource = new List<MTabs>() {

                            new MTabs()
                             {
                                 TabDesc = "暂未添加网店推广标签，  ",
                                 IsShowDesc = true
                             }
                        };
                            }
                        }
                        else
                        {
                            MTabs mtabs = null;

                            List<MTabs> list = new List<MTabs>();

                            var itemTabs = Prilarix.Editor.BaiduSEM.Bll.BIdea.GetSelectTabItem(accId, Tabs);

                            int count = 0;
                            foreach (var itemTab in itemTabs.Read())
                            {
                                // The check runs before the increment, so at most four tags are
                                // listed; for example, six tags list only the first four.
                                if (count > 3)
                                {
                                    break;
                                }
                                count++;
                                System.Windows.Media.BrushConverter brush = new System.Windows.Media.BrushConverter();
                                var temp = itemTab;
                                mtabs = new MTabs
                                {
                                    TabDesc = (string)temp[Sem.TabsEditor.TabName],
                                    IsShowDesc = false,
                                    TabFill = (System.Windows.Media.Brush)brush.ConvertFromString((string)temp[Sem.TabsEditor.tabColor])
                                };
                                list.Add(mtabs);
                            }
                            // When more than four tags are bound, the extra text block is shown
                            // next to the four listed ones.
                            if (itemTabs.Count > 4)
                            {
                                this.JwTextBlock_Default.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.JwTextBlock_Default.Visibility = Visibility.Collapsed;
                            }
                            this.ListBox_Default.ItemsSource = list;
                        }
                    }
                    #endregion
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意 编辑区HomeAdd 写ui异常 E255：", ex);
            }
        }

        #endregion

        #region 清除数据
        /// <summary>
        /// Empties every field, the image list, the status and the tag list for the state where
        /// nothing is loaded, clearing the error list first.
        /// </summary>
        private void ResetValue()
        {
            try
            {
                ShowErrors(null);
                InvokeHelper.Invoke(delegate
                    {
                        allImageItem.Clear();
                        // The style box count text drops to "(0)" because the image list has just
                        // been emptied.
                        this.JwGroupBox_Style.ItemsText = "(0)";
                        this.TextBox_Title.Text = "";
                        this.TextBox_Desc1.Text = "";
                        this.TextBox_Desc2.Text = "";
                        this.TextBox_VisitUrl.Text = "";
                        this.TextBox_MobileVisitUrl.Text = "";
                        this.TextBox_MiniProgramUrl.Text = "";
                        this.TextBox_Title.Watermark = "";
                        this.TextBox_Desc1.Watermark = "";
                        this.TextBox_Desc2.Watermark = "";
                        this.TextBox_VisitUrl.Watermark = "";
                        this.TextBox_MiniProgramUrl.Watermark = "";
                        this.TextBox_MobileVisitUrl.Watermark = "";
                        this.ComboBox_Pause.SelectedItem = null;
                        this.Label_Status.Content = "";
                        this.ListView_ImageItems.ItemsSource = null;
                        this.ListBox_Default.ItemsSource = new List<MTabs>() {

                            new MTabs()
                             {
                                 TabDesc = "暂未添加网店推广标签，  ",
                                 IsShowDesc = true
                             }
                        };
                    });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Prepares batch editing. It drops the single row, puts the tip text into the watermarks
        /// and the status, and sets the batch tag placeholder. When the image tab is open, it
        /// reloads the images shared by all selected creatives on a new thread.
        /// </summary>
        private void ResetValueMulty()
        {
            try
            {
                this._Item = null;
                ShowErrors(null);
                // Makes the next WriteUIValue reset the style box.
                this.isResetStyle = true;

                InvokeHelper.Invoke(delegate
                {
                    // The style index is captured before the lists are cleared and reapplied after
                    // the shared images arrive.
                    var index = this.JwGroupBox_Style.SelectedIndex;
                    this.TextBox_Title.Text = "";
                    this.TextBox_Desc1.Text = "";
                    this.TextBox_Desc2.Text = "";
                    this.TextBox_MiniProgramUrl.Text = "";
                    this.TextBox_VisitUrl.Text = "";
                    this.TextBox_MobileVisitUrl.Text = "";
                    this.TextBox_Title.Watermark = const_tipvalue;
                    this.TextBox_Desc1.Watermark = const_tipvalue;
                    this.TextBox_Desc2.Watermark = const_tipvalue;
                    this.TextBox_MiniProgramUrl.Watermark = const_tipvalue;
                    this.TextBox_MobileVisitUrl.Watermark = const_tipvalue;
                    this.TextBox_VisitUrl.Watermark = const_tipvalue;
                    this.allImageItem.Clear();
                    this.ComboBox_Pause.SelectedItem = null;
                    this.JwGroupBox_Style.ItemsText = "(0)";
                    this.Label_Status.Content = const_tipvalue;

                    this.ListBox_Default.ItemsSource = new List<MTabs>() {

                            new MTabs()
                             {
                                 TabDesc = "单标签 可修改",
                                 IsShowDesc = true
                             }
                        };

                    // Shared images are computed only while the second tab of MyIdeaTabControl is
                    // selected.
                    if (this.MyIdeaTabControl.SelectedIndex == 1)
                    {
                        Prilarix.Common.ThreadHelper.NewThread(() =>
                        {
                            // SetMuiltyValue queries every selected account, so it runs on the new
                            // thread and only its result is applied through InvokeHelper.
                            var source = this.SetMuiltyValue();

                            InvokeHelper.Invoke(delegate
                            {
                                this.ListView_ImageItems.ItemsSource = source;

                                // A null or empty result leaves the image list empty, with
                                // ItemsSource already pointing at that result.
                                if (source == null || source.Count == 0)
                                {
                                    return;
                                }

                                this.allImageItem.Clear();

                                foreach (var image in source)
                                {
                                    this.allImageItem.Add(image);
                                }

                                var mobiles = source.FindAll(x => x.Type == "MOBILE");

                                int mobileCount = 0;

                                if (mobiles != null && mobiles.Count > 0)
                                {
                                    mobileCount = mobiles.Count;
                                }

                                // Any type other than MOBILE counts as PC here. Example: five
                                // images with two MOBILE give "(5) 移动(2)-PC(3)".
                                this.JwGroupBox_Style.ItemsText = string.Format("({0}) 移动({1})-PC({2})", source.Count, mobileCount, source.Count - mobileCount);

                                this.JwGroupBox_Style.SelectedIndex = index;
                            });
                        }, "");
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        #endregion

        #region 创意预览
        /// <summary>
        /// Draws the picture preview when exactly one key is loaded and clears it otherwise. The
        /// timer is stopped in finally, so the preview runs once per restart even when filling the
        /// model throws.
        /// </summary>
        private void TimerPicSet_Event(object sender, EventArgs e)
        {
            try
            {
                if (_GroupKeys.Count == 1)
                {
                    SetPreviewData(this.previewModel_TabPic, true);

                    this.TextBlock_PicPreview.LoadIdea(this.previewModel_TabPic);
                }
                else
                {
                    this.TextBlock_PicPreview.LoadIdea(null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
            finally
            {
                this.textPreviewTimer_TabPic.Stop();
            }
        }

        /// <summary>
        /// 默认填充创意 与  
        /// </summary>
        /// <param name="previewModel_TabPic"></param>
        internal void SetPreviewData(Controls.Modules.PicIdeaPreviewModel previewModel_TabPic, bool isSingle)
        {
            try
            {
                var selectIndexs = GetSelectedKey?.Invoke();
                // The URL is cleared first, so a creative with no bound image shows no image
                // instead of the previous one.
                previewModel_TabPic.URL = string.Empty ;
                if (isSingle)
                {
                    if (selectIndexs.Count > 0)
                    {
                        var datas = Prilarix.Editor.BaiduSEM.Bll.BImage.GetGroupBindImage(selectIndexs[0].accId, selectIndexs[0].keys[0]);

                        if (datas != null && datas.Count > 0)
                        {
                            foreach (var row in datas.Read())
                            {
                                previewModel_TabPic.URL = (string)row[Sem.ImageSegmentEditor.ImageLocalpath];
                                previewModel_TabPic.ImageType = Prilarix.Common.MyConvert.ToInt((string)row[Sem.ImageSegmentEditor.SegmentType], 0);
                                // Only the first row of the reader is used for the preview image
                                // and its type.
                                break;
                            }
                        }

                        
                    }
                }

                previewModel_TabPic.Title = this.TextBox_Title.Text;
                previewModel_TabPic.Desc1 = this.TextBox_Desc1.Text;
                previewModel_TabPic.Desc2 = this.TextBox_Desc2.Text;
                previewModel_TabPic.VisitUrl = this.TextBox_VisitUrl.Text;
                previewModel_TabPic.MobileVisitUrl = this.TextBox_MobileVisitUrl.Text;

                // Defaults apply only outside single mode. ShowUrl and MobileShowUrl are never
                // copied from the boxes, so only these defaults fill them.
                if (!isSingle)
                {
                    if (string.IsNullOrEmpty(previewModel_TabPic.Title))
                    {
                        previewModel_TabPic.Title = PreviewConfig.Idea_Title;
                    }
                    if (string.IsNullOrEmpty(previewModel_TabPic.Desc1))
                    {
                        previewModel_TabPic.Desc1 = PreviewConfig.Idea_Desc1;
                    }
                    if (string.IsNullOrEmpty(previewModel_TabPic.Desc2))
                    {
                        previewModel_TabPic.Desc2 = PreviewConfig.Idea_Desc2;
                    }
                    if (string.IsNullOrEmpty(previewModel_TabPic.VisitUrl))
                    {
                        previewModel_TabPic.VisitUrl = PreviewConfig.Idea_VisitUrl;
                    }
                    if (string.IsNullOrEmpty(previewModel_TabPic.ShowUrl))
                    {
                        previewModel_TabPic.ShowUrl = PreviewConfig.Idea_ShowUrl;
                    }
                    if (string.IsNullOrEmpty(previewModel_TabPic.MobileVisitUrl))
                    {
                        previewModel_TabPic.MobileVisitUrl = PreviewConfig.Idea_MobileVisitUrl;
                    }
                    if (string.IsNullOrEmpty(previewModel_TabPic.MobileShowUrl))
                    {
                        previewModel_TabPic.MobileShowUrl = PreviewConfig.Idea_MobileShowUrl;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Draws the text preview when exactly one key is loaded and clears it otherwise. It stops
        /// its timer in finally, so it runs once per restart.
        /// </summary>
        private void TextPreviewTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_GroupKeys.Count == 1)
                {
                    SetPreviewData(this.previewModel);

                    PreviewHelper.PreviewIdea(this.previewModel, this.TextBlock_Preview);
                }
                else
                {
                    PreviewHelper.PreviewIdea(null, this.TextBlock_Preview);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
            finally
            {
                this.textPreviewTimer.Stop();
            }
        }

        /// <summary>
        /// 默认填充创意
        /// </summary>
        /// <param name="previewModel"></param>
        internal void SetPreviewData(IdeaPreviewModel previewModel)
        {
            try
            {
                previewModel.Title = this.TextBox_Title.Text;
                previewModel.Desc1 = this.TextBox_Desc1.Text;
                previewModel.Desc2 = this.TextBox_Desc2.Text;
                previewModel.VisitUrl = this.TextBox_VisitUrl.Text;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }


        /// <summary>
        /// 创意预览提示类
        /// </summary>
        private void DelayPreviewText()
        {
            try
            {
                if (this.textPreviewTimer.IsEnabled)
                {
                    this.textPreviewTimer.Stop();
                }
                this.textPreviewTimer.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }


        /// <summary>
        /// 创意预览提示类
        /// </summary>
        private void DelayPreviewText_TabPic()
        {
            try
            {
                if (this.textPreviewTimer_TabPic.IsEnabled)
                {
                    this.textPreviewTimer_TabPic.Stop();
                }
                this.textPreviewTimer_TabPic.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        #endregion



        #region 委托事件

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="iImage"></param>
        private void Image_DeleteEvent(IImageControl iImage)
        {
            try
            {
                var indexs = this.GetSelectedKey?.Invoke();


                this.allImageItem.Remove(iImage.ImageItem);

                foreach (var item in indexs)
                {
                    Prilarix.Editor.BaiduSEM.Bll.BImage.DelImage(item.accId, iImage.ImageItem.Id, item.keys);
                }


            }
            catch (System.Exception ex)
            {

                LogHelper.Logger.Error("单元创意  编辑区-图片删除异常 E580：", ex);

            }
        }

        /// <summary>
        /// 刷新整个列表
        /// </summary>
        private void Image_RefreshGrid()
        {
            try
            {
                 this.RefreshGrid?.Invoke();
            }
            catch (System.Exception ex)
            {

                LogHelper.Logger.Error("单元创意  编辑区-刷新整个表格 异常 E597：", ex);

            }
        }
        #endregion

        #region 图片添加
        /// <summary>
        /// 添加mo图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Addmobile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var indexs = this.GetSelectedKey();

                if (indexs.Count == 0)
                {
                    return;
                }
                List<long> accids = new List<long>();
                List<QuaveNor.Ellanix.V4.Account.AccItem> accItems = new List<QuaveNor.Ellanix.V4.Account.AccItem>();

                List<long> keys = new List<long>();
                // Filters whose account is not found in AppConfig.AccountList are skipped, so the
                // id list and the item list stay aligned.
                foreach (var item in this.mleftselector)
                {
                    AccItem s = AppConfig.AccountList.Find(a => Prilarix.Common.MyConvert.ToLong(a.Aid, 0) == item.accId);

                    if (s != null)
                    {
                        accItems.Add(s);
                        accids.Add(Prilarix.Common.MyConvert.ToLong(s.Aid, 0));
                    }
                }
                var selectorSource = new ModuleImageSelector();

                foreach (var item in indexs)
                {
                    keys.AddRange(item.keys);
                }

                // The mobile button passes 101 with all selected keys, and the PC button passes
                // 100.
                selectorSource.setImageType(101, keys);

                var s1 = new Size(121, 75);

                List<Size> sizes = new List<Size>();
                sizes.Add(s1);

                selectorSource.ListView_ImageItems.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
                selectorSource.JwLabel_Mo.Visibility = Visibility.Visible;
                selectorSource.JwLabel_Pc.Visibility = Visibility.Collapsed;
                selectorSource.SetAccounts(accids);
                selectorSource.SetAccountItems(accItems);
                // The selector reads this panel's current image list through GetImageList.
                selectorSource.GetImageList += GetImageList;
                ShellWindow.PopupShowDialog("图片库", selectorSource, Window.GetWindow(this));

                // A null result means nothing was chosen, so nothing is added and the grid is not
                // refreshed.
                var dialog = selectorSource.Result.Data;
                if (dialog == null)
                    return;

                Prilarix.Editor.BaiduSEM.Bll.BImage.AddImage(accids, dialog);

                RefreshGrid?.Invoke();
            }
            catch (System.Exception ex)
            {

                LogHelper.Logger.Error("单元创意  creativeImage 添加图片异常 E_2477：", ex);

            }
        }

        /// <summary>
        /// 添加Pc图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddPc_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                var indexs = this.GetSelectedKey();

                if (indexs.Count == 0)
                {
                    return;
                }
                List<long> accids = new List<long>();
                List<QuaveNor.Ellanix.V4.Account.AccItem> accItems = new List<QuaveNor.Ellanix.V4.Account.AccItem>();

                List<long> keys = new List<long>();
                foreach (var item in this.mleftselector)
                {
                    AccItem s = AppConfig.AccountList.Find(a => Prilarix.Common.MyConvert.ToLong(a.Aid, 0) == item.accId);

                    if (s != null)
                    {
                        accItems.Add(s);
                        accids.Add(Prilarix.Common.MyConvert.ToLong(s.Aid, 0));
                    }
                }
                var selectorSource = new ModuleImageSelector();

                foreach (var item in indexs)
                {
                    keys.AddRange(item.keys);
                }

                selectorSource.setImageType(100, keys);

                var s1 = new Size(121, 75);

                List<Size> sizes = new List<Size>();
                sizes.Add(s1);

                selectorSource.ListView_ImageItems.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
                selectorSource.JwLabel_Mo.Visibility = Visibility.Collapsed;
                selectorSource.JwLabel_Pc.Visibility = Visibility.Visible;
                selectorSource.SetAccounts(accids);
                selectorSource.SetAccountItems(accItems);
                selectorSource.GetImageList += GetImageList;
                ShellWindow.PopupShowDialog("图片库", selectorSource, Window.GetWindow(this));

                var dialog = selectorSource.Result.Data;
                if (dialog == null)
                    return;

                Prilarix.Editor.BaiduSEM.Bll.BImage.AddImage(accids, dialog);

                RefreshGrid?.Invoke();
            }
            catch (System.Exception ex)
            {

                LogHelper.Logger.Error("单元创意  creativeImage 添加图片异常 E_2477：", ex);

            }

        }

        /// <summary>
        /// 加载图片 筛选器列表数据
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<ImageSelectorItem> GetImageList()
        {

            return this.allImageItem;

        }
        #endregion

        #region 右侧图片风格处理

        /// <summary>
        /// Filters the shown images by style index: 0 shows all, 1 shows MOBILE and 2 shows PC. It
        /// does nothing while a load is pending or when the list is empty.
        /// </summary>
        private void JwGroupBox_Style_Selected(Prilarix.Common.KeyValueItem obj)
        {
            try
            {
                if (!isload)
                {
                    return;
                }

                if (this.allImageItem.Count > 0)
                {
                    foreach (var item in this.allImageItem)
                    {
                        var selectIndex = this.JwGroupBox_Style.SelectedIndex;
                        switch (selectIndex)
                        {
                            case 0:
                                this.ListView_ImageItems.ItemsSource = (this.allImageItem);
                                break;
                            case 1:
                                var moinfo = this.allImageItem.FindAll(x => x.Type == "MOBILE");
                                if (moinfo != null)
                                {
                                    this.ListView_ImageItems.ItemsSource = (moinfo);
                                }
                                break;
                            case 2:
                                var pcinfo = this.allImageItem.FindAll(x => x.Type == "PC");
                                if (pcinfo != null)
                                {
                                    this.ListView_ImageItems.ItemsSource = (pcinfo);
                                }
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                LogHelper.Logger.Error("单元创意 创意编辑JwGroupBox_Style_Selected 异常 2487：", ex);

            }

        }

        /// <summary>
        /// Edits an image's variable list. The comma-separated Desc is split into the ModuleName
        /// dialog, and the result is saved for the image's account and Md5 before the grid is
        /// refreshed. The button's Tag must hold the ImageSelectorItem.
        /// </summary>
        private void ButtonImage_EditDesc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = (sender as JwButtonImage).Tag as ImageSelectorItem;

                if (item == null)
                    return;

                var m = new ModuleName();
                List<string> datas = new List<string>();
                if (!string.IsNullOrEmpty(item.Desc))
                {
                    foreach (var desc in item.Desc.Split(','))
                    {
                        datas.Add(desc);
                    }
                }
                m.SetValue(datas);


                ShellWindow.PopupShowDialog("变量替换", m, Window.GetWindow(this));

                var result = new List<string>();

                // A null result means the dialog was cancelled, so nothing is saved.
                if (m.Result.Data != null)
                {

                    result = m.Result.Data;

                }
                else
                {
                    return;
                }

                Prilarix.Editor.BaiduSEM.Bll.BImage.EditImageSegmentDesc(item.AccountId, item.Md5, result);

                RefreshGrid?.Invoke();

            }
            catch (System.Exception ex)
            {

                LogHelper.Logger.Error("单元创意  creativeImage 编辑图片变量异常 E_2525：", ex);

            }
        }
        #endregion

        #region 暂停投放
        /// <summary>
        /// Saves the chosen pause key for the loaded or selected creatives once EditCheck allows
        /// it, through the object overload of EditBatchMethod.
        /// </summary>
        private void ComboBox_Pause_Selected(Prilarix.Control.JwComboBoxItem item)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                var pause = this.ComboBox_Pause.GetSelectedKey();


                if (this._Item.HasValue)
                {
                    if (pause == (string)this._Item.Value[Sem.IdeaEditor.Pause])
                        return;
                }


                EditBatchMethod(Sem.IdeaEditor.Pause, pause);


            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑ComboBox_Pause_Selected异常 E597：", ex);
            }

        }

        #region 鼠标set数据-移动创建显示
        /// <summary>
        /// Closing the popup first makes each mouse entry open it again, even if it was left open.
        /// </summary>
        private void MiniProgramUrlTip_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                pop.IsOpen = false;

                pop.IsOpen = true;

            }
            catch (System.Exception ex)
            {

                LogHelper.Logger.Error("新建创意 创意编辑MiniProgramUrlTip_MouseEnter异常 2335：", ex);

            }
        }

        #endregion

        #region 失焦 自动保存数据

        /// <summary>
        /// Saves the mini program URL when EditCheck allows it. With a single row loaded, an
        /// unchanged value is skipped. In batch mode there is no row to compare, so every focus
        /// loss reaches EditBatchMethod, which drops blank values when more than one row is
        /// selected.
        /// </summary>
        private void TextBox_MiniProgramUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var value = this.TextBox_MiniProgramUrl.Text;

                if (this._Item.HasValue)
                {
                    if (value.Equals((string)this._Item.Value[Sem.IdeaEditor.MiniProgramUrl]))
                        return;
                }

                EditBatchMethod(Sem.IdeaEditor.MiniProgramUrl, value);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_MiniProgramUrl_LostFocus异常 E610：", ex);
            }
        }

        /// <summary>
        /// Saves the mobile URL under the same rules as the other focus-loss handlers.
        /// </summary>
        private void TextBox_MobileVisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var value = this.TextBox_MobileVisitUrl.Text;

                if (this._Item.HasValue)
                {
                    if (value.Equals((string)this._Item.Value[Sem.IdeaEditor.MobileDestinationUrl]))
                        return;
                }

                EditBatchMethod(Sem.IdeaEditor.MobileDestinationUrl, value);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_MobileVisitUrl_LostFocus异常 E633：", ex);
            }
        }

        /// <summary>
        /// Saves the second description under the same rules as the other focus-loss handlers.
        /// </summary>
        private void TextBox_Desc2_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var value = this.TextBox_Desc2.Text;

                if (this._Item.HasValue)
                {
                    if (value.Equals((string)this._Item.Value[Sem.IdeaEditor.Description2]))
                        return;
                }

                EditBatchMethod(Sem.IdeaEditor.Description2, value);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_Desc2_LostFocus异常 E656：", ex);
            }
        }

        /// <summary>
        /// Repeats ComboBox_Pause_Selected for the standard SelectionChanged event.
        /// </summary>
        private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var pause = this.ComboBox_Pause.GetSelectedKey();


                if (this._Item.HasValue)
                {
                    if (pause == (string)this._Item.Value[Sem.IdeaEditor.Pause])
                        return;
                }


                EditBatchMethod(Sem.IdeaEditor.Pause, pause);


            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑ComboBox_Pause_Selected异常 E597：", ex);
            }
        }

        /// <summary>
        /// Saves the title under the same rules as the other focus-loss handlers.
        /// </summary>
        private void TextBox_Title_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var value = this.TextBox_Title.Text;

                if (this._Item.HasValue)
                {
                    if (value.Equals((string)this._Item.Value[Sem.IdeaEditor.Title]))
                        return;
                }

                EditBatchMethod(Sem.IdeaEditor.Title, value);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_Title_LostFocus异常 E587：", ex);
            }
        }

        /// <summary>
        /// Saves the first description under the same rules as the other focus-loss handlers.
        /// </summary>
        private void TextBox_Desc1_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var value = this.TextBox_Desc1.Text;

                if (this._Item.HasValue)
                {
                    if (value.Equals((string)this._Item.Value[Sem.IdeaEditor.Description1]))
                        return;
                }

                EditBatchMethod(Sem.IdeaEditor.Description1, value);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_Desc2_LostFocus异常 E656：", ex);
            }
        }

        /// <summary>
        /// Saves the PC URL under the same rules as the other focus-loss handlers.
        /// </summary>
        private void TextBox_VisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var value = this.TextBox_VisitUrl.Text;

                if (this._Item.HasValue)
                {
                    if (value.Equals((string)this._Item.Value[Sem.IdeaEditor.PcDestinationUrl]))
                        return;
                }

                EditBatchMethod(Sem.IdeaEditor.PcDestinationUrl, value);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_VisitUrl_LostFocus异常 E575：", ex);
            }
        }
        #endregion
        #endregion

        #region 编辑区-切换查看

        /// <summary>
        /// Walks up the Parent chain to the nearest focusable element and makes it the focused
        /// element in this control's focus scope. This pulls focus out of the text box, so its
        /// LostFocus save runs; when no focusable parent exists, null is passed.
        /// </summary>
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                InvokeHelper.Invoke(delegate
                        {

                            FrameworkElement focuselement = this.Parent as FrameworkElement;

                            while (focuselement != null)
                            {
                                if (focuselement != null && focuselement.Focusable)
                                {
                                    break;
                                }
                                focuselement = focuselement.Parent as FrameworkElement;

                            }

                            System.Windows.Input.FocusManager.SetFocusedElement(System.Windows.Input.FocusManager.GetFocusScope(this), focuselement);
                        });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑OnMouseLeftButtonDown异常 E695：", ex);
            }
        }

        #endregion

        #region PC 、移动 更新地址填充
        /// <summary>
        /// 创意编辑区pc填充地址
        /// </summary>
        /// <param name="name"></param>
        /// <param name="values"></param>
        private void TextBox_VisitUrl_ValueChanged(string name, Dictionary<long, string> values)
        {
            try
            {
                if (values == null || values.Count == 0 || string.IsNullOrEmpty(name))
                {
                    return;
                }

                ControlHelper.GetName(name);

                EditBatchMethod(Sem.IdeaEditor.PcDestinationUrl, values);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_Title_LostFocus异常 E708：", ex);
            }
        }

        /// <summary>
        /// 创意编辑区移动填充地址
        /// </summary>
        /// <param name="name"></param>
        /// <param name="values"></param>
        private void TextBox_VisitMobileUrl_ValueChanged(string name, Dictionary<long, string> values)
        {
            try
            {
                if (values == null || values.Count == 0 || string.IsNullOrEmpty(name))
                {
                    return;
                }

                ControlHelper.GetName(name);

                EditBatchMethod(Sem.IdeaEditor.MobileDestinationUrl, values);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_Title_LostFocus异常 E708：", ex);
            }
        }
        #endregion

        #region 编辑区--访问地址清单GetAccounts

        /// <summary>
        /// Returns the host's account list, or null when the delegate is unset or throws.
        /// </summary>
        private List<QuaveNor.Ellanix.V4.Account.AccItem> TextBox_VisitUrl_GetDBKey()
        {
            try
            {
                return getSelectAccount?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意编辑TextBox_VisitUrl_GetDBKey异常 E720：", ex);
                return null;
            }
        }

        #endregion

        #region 编辑更新数据

        /// <summary>
        /// 编辑修改 批量
        /// </summary>
        /// <param name="aColumn">修改列</param>
        /// <param name="aDic">各账户的新值</param>
        public void EditBatchMethod(Prilarix.Data.V3.Column aColumn, Dictionary<long, string> aDic)
        {
            try
            {
                object _lock = "数据添加监视锁";
                int _Count = 0;

                int? _MaxCount = this.GetSelectedCount?.Invoke();

                string tabId = "MethodB856434";

                var _Progress = new Prilarix.Common.Progress(tabId);

                GetExSelectedModel _Indexs = null;

                List<QuaveNor.Ellanix.V4.Account.AccItem> accItems = new List<QuaveNor.Ellanix.V4.Account.AccItem>();

                ProgressHelper.Run(_Progress, tabId, "处理中 请稍等", customprogress =>
                {
                    // Progress starts at 0 out of the host's selection count.
                    customprogress.ReportProgress(0, _MaxCount.Value);

                    _Indexs = this.GetExSelectedKey?.Invoke();
                    accItems = this.TextBox_VisitUrl_GetDBKey();
                    // The parallel bodies add to one shared counter, which is why the sum is taken
                    // under the lock.
                    Parallel.ForEach(accItems, item =>
                    {
                        if (_Progress.IsCancel)
                            return;

                        long accId = Prilarix.Common.MyConvert.ToLong(item.Aid, 0);
                        List<long> successIds = null;
                        List<long> allIds = null;

                        var count = Prilarix.Editor.BaiduSEM.Bll.BIdea.UpdataEditor(accId, aColumn, aDic[accId], _Progress, _Indexs, out successIds, out allIds);

                        lock (_lock)
                        {
                            _Count += count;
                        }

                    });

                    if (_Progress.IsCancel)
                        return;

                    customprogress.Complete();

                }, null, 100);

                if (_Progress.IsCancel)
                    return;

                RefreshGrid?.Invoke();
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error("单元创意  编辑批量保存异常 E2623 line:", ex);
            }
        }

        #endregion

        #region 标题交集
        /// <summary>
        /// Counts the accounts that still have selected creatives. A plain selection returns the
        /// number of GetSelected entries. In except-selection mode each account is queried for any
        /// idea id outside its excluded list, and only accounts with a non-null result count.
        /// Example: three accounts, one with all its ideas excluded, give 2.
        /// </summary>
        private int Getaclseoncount(GetExSelectedModel indexs)
        {
            try
            {

                if (!indexs.IsExceptSelected)
                {
                    return indexs.GetSelected.Count;
                }

                // A ConcurrentBag collects the ids because the account queries run in parallel.
                ConcurrentBag<long> _AccId = new ConcurrentBag<long>();
                Parallel.ForEach(indexs.mIndexs, acc =>
                {
                    // The account's own filter is combined with the exclusion through And; without
                    // a filter, the exclusion becomes the whole filter.
                    var where = acc.Where;

                    List<long> values;

                    if (indexs.GetDic.TryGetValue(acc.Index.ID, out values))
                    {
                        if (where != null)
                        {
                            where.And(Sem.IdeaEditor.IdeaId != values.ToArray());
                        }
                        else
                        {
                            where = (WhereBuilder)(Sem.IdeaEditor.IdeaId != values.ToArray());
                        }
                    }

                    var cmd = Sem.IdeaEditor.Select(Sem.IdeaEditor.IdeaId);

                    cmd.WhereBuilder = where;

                    var c = cmd.ExecuteScalar(acc.Index);

                    if (c != null)
                    {
                        _AccId.Add(acc.Index.ID);
                    }

                });

                return _AccId.Count;


            }
            catch (System.Exception ex)
            {

                LogHelper.Logger.Error("关键词编辑 标签计数异常 E2653：", ex);

                return 0;
            }
        }
        #endregion

        #region new  获取编辑单元修改内容逻辑

        /// <summary>
        /// 获取当前选中创意共同绑定的图片
        /// </summary>
        /// <returns></returns>
        public List<ImageSelectorItem> SetMuiltyValue()
        {
            try
            {
                SetLoading(true);

                List<ImageSelectorItem> items = null;

                var selectIndexs = this.GetSelectedKey.Invoke();

                if (selectIndexs == null || selectIndexs.Count == 0)
                {
                    SetLoading(false);

                    return null;
                }

                foreach (var item in selectIndexs)
                {
                    var itemTabs = Prilarix.Editor.BaiduSEM.Bll.BImage.GetGroupBindImages(item.accId, item.keys);

                    if (itemTabs == null)
                    {
                        SetLoading(false);

                        return null;
                    }

                    if (items == null)
                    {
                        items = itemTabs;
                    }
                    else
                    {
                        if (!this.Intersect(itemTabs, ref items))
                        {
                            SetLoading(false);

                            return null;
                        }
                    }
                }


                SetLoading(false);

                return items;
            }
            catch (Exception e)
            {

                LogHelper.Logger.Error("单元创意  获取多个修改窗口数据：", e);
                return null;
            }
        }

        /// <summary>
        /// Toggles the loading indicator through InvokeHelper, so the background thread started by
        /// ResetValueMulty can call it.
        /// </summary>
        internal void SetLoading(bool value)
        {
            try
            {
                InvokeHelper.Invoke(delegate
                {
                    if (value)
                    {
                        this.Loading.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.Loading.Visibility = Visibility.Collapsed;
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  加载状态切换异常：", ex);
            }

        }

        #endregion

     
        /// <summary>
        /// True only when the load has finished, isFirst is set, and either keys are loaded or
        /// batch mode is on. Every save handler calls it before writing.
        /// </summary>
        public bool EditCheck()
        {
            try
            {
                if (this.isload && this.isFirst
                    && ((this._GroupKeys != null && this._GroupKeys.Count > 0) || this.isMulty == true))
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.Logger.Error(e);
                return false;
            }
        }

        #region 对外公开方法
        /// <summary>
        /// 设置凭据集合
        /// </summary>
        /// <param name="mLeftTrees"></param>
        public void SetAcc(List<MLeftTreeFilter> mLeftTrees)
        {
            this.mleftselector = mLeftTrees;
        }

        /// <summary>
        /// Turns a stored list into comma text by splitting at commas and trimming square brackets
        /// and double quotes from each part. Example: ["a","b"] gives a,b. Null, blank or tip text
        /// gives null.
        /// </summary>
        private string DeserializeData(string value)
        {
            try
            {

                string temp = string.Empty;

                if (value == null || value.Trim().Equals(null) || value.Trim().Equals("")||value.Equals(const_tipvalue))
                    return null;

                var urlvalues = value.Split(',');
                foreach (var item in urlvalues)
                {
                    var tempurl = item.Trim(new char[] { '[', ']', '"' });

                    temp += "," + tempurl;
                }

                temp = temp.Trim(',');
                return temp;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意修改编辑标签批量处理异常---2497：", ex);
                return null;
            }
        }

        /// <summary>
        /// Joins the items with commas and trims the leading comma; an empty list gives an empty
        /// string, and a null list is logged and gives null.
        /// </summary>
        private string Joint(List<string> value)
        {
            try
            {

                string temp = string.Empty;

                foreach (var item in value)
                {
                    temp += "," + item;
                }

                temp = temp.Trim(',');
                return temp;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  创意修改编辑标签批量处理异常---2523：", ex);
                return null;
            }
        }
        #endregion

        #region 私有加载数据方法
        /// <summary>
        /// 显示选中项的错误提示
        /// </summary>
        /// <param name="item"></param>
        private void ShowErrors(DataReaderItem? item)
        {

            try
            {
                #region 错误提示

                if (!item.HasValue)
                {
                    InvokeHelper.Invoke(delegate
                        {
                            this.Record_Error.ErrorSource = new List<string>();
                        });
                    return;
                }

                var it = item.Value;

                List<string> Errors = new List<string>();

                if ((int)it[Sem.IdeaEditor.RepeatTag] != 0)
                {
                    Errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, (long)it[Sem.IdeaEditor.RepeatTag], ""));
                }

                List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel> datas = Prilarix.Common.MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel>>((string)it[Sem.IdeaEditor.LocalStatus]);

                if (datas != null && datas.Count > 0)
                {
                    foreach (var row in datas)
                    {
                        Errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, row.ErrorCode, ""));
                    }

                }

                InvokeHelper.Invoke(delegate
                    {
                        this.Record_Error.ErrorSource = Errors;
                    });

                #endregion
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error("单元创意   编辑区-HomeAdd 读取数据匹配列表异常 E1045：", ex);
            }
        }

        /// <summary>
        /// 获取自定义图片库对应的账户列表
        /// </summary>
        /// <returns></returns>
        private List<QuaveNor.Ellanix.V4.Account.AccItem> GetAccount()
        {
            return this.mleftselector.Select(filter => AppConfig.AccountList.Find(acc => Prilarix.Common.MyConvert.ToLong(acc.Aid, 0) == filter.accId)).FindAll(x => x != null).ToList();

        }
        #endregion



        #region 私有设置方法
        /// <summary>
        /// 获取对应的图片与基础值
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="ideaId"></param>
        private void GetSingleImageItem(long accId, long ideaId)
        {
            try
            {
                Prilarix.Data.V3.DataReader drs = Prilarix.Editor.BaiduSEM.Bll.BImage.GetGroupBindImage(accId, ideaId);

                InvokeHelper.Invoke(delegate
                {
                    var index = this.JwGroupBox_Style.SelectedIndex;

                    string type = string.Empty;
                    // Maps the style index to an image Type: 1 is MOBILE, 2 is PC, and 0 means no
                    // filter.
                    if (index == 1)
                    {
                        type = "MOBILE";
                    }
                    else if (index == 2)
                    {
                        type = "PC";
                    }

                    this.allImageItem.Clear();

                    this.ListView_ImageItems.ItemsSource = this.allImageItem;

                    #region
                    if (drs == null)
                    {
                        // Each {0} inside the interpolated string inserts the literal 0, so the
                        // text reads "(0) 移动(0)-PC(0)".
                        this.JwGroupBox_Style.ItemsText = $"({0}) 移动({0})-PC({0})";
                        return;
                    }

                    foreach (var row in drs.Read())
                    {
                        var info = Prilarix.Editor.BaiduSEM.Bll.BImage.ImageMap((string)row[Sem.ImageSegmentEditor.ImageLocalpath]);

                        // Width comes from the key and height from the value of the ImageMap pair,
                        // with 0 when either cannot be parsed.
                        this.allImageItem.Add(new ImageSelectorItem()
                        {
                            ImageUrl = (string)row[Sem.ImageSegmentEditor.Url],
                            LocalPath = (string)row[Sem.ImageSegmentEditor.ImageLocalpath],
                            Height = Prilarix.Common.MyConvert.ToInt(info.Value, 0),
                            Width = Prilarix.Common.MyConvert.ToInt(info.Key, 0),
                            Desc = this.DeserializeData((string)row[Sem.ImageSegmentEditor.Desc]),
                            Status = (string)row[Sem.ImageSegmentEditor.AuditStatus],
                            Id = (long)row[Sem.ImageSegmentEditor.SegmentId],
                            GroupId = (long)row[Sem.ImageSegmentList.AdgroupId],
                            AccountId = (long)row[Sem.PlanList.AccountId],
                            Type = (string)row[Sem.ImageSegmentEditor.SegmentType],
                            IdeaId = ideaId,
                            BindID = (long)row[Sem.ImageSegmentList.BindId],
                            Md5 = (string)row[Sem.ImageSegmentEditor.SegmentSign]
                        });

                        this.DeserializeData((string)row[Sem.ImageSegmentEditor.Desc]);
                    }

                    // Only exact PC and MOBILE types are counted per style; any other type appears
                    // only in the total.
                    var counts = this.allImageItem.FindAll(x => x.Type == "PC").Count();
                    var counts2 = this.allImageItem.FindAll(x => x.Type == "MOBILE").Count();

                    ObservableCollection<ImageSelectorItem> items = new ObservableCollection<ImageSelectorItem>();

                    // Index 0 shows allImageItem itself, so later changes appear at once; other
                    // indexes show a filtered copy.
                    if (index == 0)
                    {
                        items = this.allImageItem;
                    }
                    else
                    {
                        foreach (var item in this.allImageItem)
                        {
                            if (item.Type == type)
                            {
                                items.Add(item);
                            }
                        }
                    }

                    this.JwGroupBox_Style.ItemsText = $"({this.allImageItem.Count()}) 移动({counts2})-PC({counts})";

                    this.JwGroupBox_Style.SelectedIndex = index;

                    this.ListView_ImageItems.ItemsSource = items;

                    #endregion
                });

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("单元创意  获取创意图片异常：", ex);
            }
        }

        /// <summary>
        /// 编辑修改 批量
        /// </summary>
        /// <param name="aColumn">修改列</param>
        /// <param name="aValue">新值</param>
        private void EditBatchMethod(Prilarix.Data.V3.Column aColumn, object aValue)
        {
            try
            {
                Dictionary<long, List<long>> _EditPid = new Dictionary<long, List<long>>();
                int? _MaxCount = this.GetSelectedCount?.Invoke();

                // With more than one row selected, an empty value is ignored, so a blank batch
                // field cannot wipe every creative. Example: with three rows selected and the
                // title left empty, nothing is written.
                if (_MaxCount > 1 && string.IsNullOrEmpty(aValue.ToString()))
                {
                    return;
                }
                string tabId = "MethodB856434";

                var _Progress = new Prilarix.Common.Progress(tabId);

                GetExSelectedModel _Indexs = null;

                ProgressHelper.Run(_Progress, tabId, "处理中 请稍等", customprogress =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);

                    _Indexs = this.GetExSelectedKey?.Invoke();

                    // Nothing selected outside except-selection mode completes the progress
                    // without any writes.
                    if (_Indexs == null || (_Indexs.GetSelected.Count == 0 && !_Indexs.IsExceptSelected))
                    {
                        customprogress.Complete();
                        return;
                    }

                    Parallel.ForEach(_Indexs.mIndexs, item =>
                    {
                        #region
                        List<long> pids = new List<long>();

                        List<long> allpids = new List<long>();

                        List<long> successIds = null;

                        List<long> allIds = null;

                        if (aColumn.Name == "tabIds")
                        {
                            Prilarix.Editor.BaiduSEM.Bll.BIdea.UpdataTabsEditor(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out successIds, out allIds);

                            pids.AddRange(successIds);
                            allpids.AddRange(allIds);
                        }
                        else
                        {
                            Prilarix.Editor.BaiduSEM.Bll.BIdea.UpdataEditor(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out successIds, out allIds);

                            pids.AddRange(successIds);
                            allpids.AddRange(allIds);
                        }

                        // All parallel bodies write to the same Dictionary, so the lock serializes
                        // them; each account key is written once, by its own body.
                        lock (_EditPid)
                        {
                            _EditPid[item.Index.ID] = allpids;
                        }

                        #endregion
                    });

                    if (_Progress.IsCancel)
                        return;

                    customprogress.Complete();

                }, null, 100);

                // _Indexs is set inside the progress callback; it stays null when the selection
                // delegate gave nothing, and then no refresh is reported.
                if (_Indexs == null)
                    return;

                Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager.RestoreManager.RefreshMater?.Invoke(ELocalMateriayType.Idea, _EditPid);
            }
            catch (System.Exception ex)
            {
                LogHelper.Logger.Error("单元创意  编辑批量保存异常 E2623 line:", ex);
            }
        }

        #endregion
    }
}
