/*
 * Backs a WPF editor panel for one crown-style ad record: a picture with an online image and a
 * visit URL, five sub-links each with a name and a URL, and a pause setting. LoadData queues the
 * selected row keys on a task timer whose callback BgRun does one of two things. For a single key
 * it loads the record through BCrownStyle.GetSelectedItem and fills the controls. For several rows
 * or multi-select it blanks the form with placeholder text and keeps a local MCrownStyle to track
 * typed values. Edits arrive from lost-focus, Enter, combo, image and URL-suffix events, must pass
 * EditCheck and differ from the current value, and UpdateNew then writes them in parallel for
 * every selected index, bolds the touched tree nodes and refreshes the grid.
 */
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Controls.ExSelector;
using Prilarix.ExControl.Models;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
    /// <summary>
    /// CrownStyleEdit.xaml 的交互逻辑
    /// </summary>
    public partial class CrownStyleEdit : UserControl
    {
        #region 变量

        /// <summary>
        /// Shared by all instances; every handler catches its own exceptions and logs them here
        /// instead of rethrowing, so a failed edit leaves the UI running.
        /// </summary>
        static readonly log4net.ILog _Logger = log4net.LogManager.GetLogger(typeof(CrownStyleEdit));

        /// <summary>
        /// Placeholder put into every name and URL box and both status labels by _ClearDataD when
        /// several records are edited at once, so the form shows this text instead of blanks.
        /// </summary>
        readonly string _DefaultWatermark = "怎么写才能持续记住你的眼神";

        #endregion 变量

        /// <summary>
        /// Supplied by the host and returns the current selection. Its mIndexs list drives both the
        /// per-item writes in UpdateNew and the account list in GetAccItems. UpdateNew treats a
        /// null result as nothing selected.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;

        #region 主要的两种模式

        //多选 IsMuilty = true
        //单选 IsMuilty = false 
        bool? IsMuilty = false;

        #endregion 主要的两种模式

        /// <summary>
        /// 获取选中的ID数量
        /// </summary>
        public Func<int> GetSelectedCount;

        /// <summary>
        /// 刷新API查询表格
        /// </summary>
        public Action RefreshGrid;

        #region 状态锁

        /// <summary>
        /// Set false by LoadData and back to true at the end of BgRun. While it is false, EditCheck
        /// refuses every edit, so nothing is written against a record that is still loading.
        /// </summary>
        bool LoadComplete = false;
        /// <summary>
        /// Turned on only as the last step of _InitData. EditCheck also requires it, so no handler
        /// writes before all events are attached.
        /// </summary>
        bool IsYesOrNo = false;

        #endregion 状态锁

        /// <summary>
        /// 创意或者推广组Ids
        /// </summary>
        List<string> requestDatas = new List<string>();

        /// <summary>
        /// The stored row when exactly one record is being edited. It is null in multi-record mode
        /// and after clearing. When it is set, handlers compare new text with its columns; when it
        /// is null they compare with _Item instead.
        /// </summary>
        DataReaderItem? _EditItem;

        /// <summary>
        /// Local mirror of the picture and sub-link fields used in multi-record mode. BgRun creates
        /// it with five empty SubChainInfo entries, so the subChains indexes 0 to 4 returned by
        /// _GetModules always find an entry.
        /// </summary>
        MCrownStyle _Item;

        /// <summary>
        /// 主任务队列
        /// </summary>
        LIFOTaskTimer _ExecTaskTimer;

        /// <summary>
        /// Monitor object held by BgRun while it replaces requestDatas, _Item, _EditItem and
        /// LoadComplete.
        /// </summary>
        object _Lock = MyGuid.NewGuid();

        /// <summary>
        /// Per-ID URL suffixes last pushed by a URL box's ValueChanged event. In auto mode
        /// UpdateNew writes each selected ID's own entry, or null when the ID is absent.
        /// </summary>
        Dictionary<long, string> _UrlSuffix;

        #region 构造，初始化，事件绑定

        /// <summary>
        /// Builds the XAML tree first so the named controls exist before _InitData wires them.
        /// </summary>
        public CrownStyleEdit()
        {
            InitializeComponent();
            _InitData();
        }

        /// <summary>
        /// Maps each editor control's Tag to the storage column it writes. Lookups lower-case the
        /// Tag and the comparer ignores case, so "SubChain1Url" and "subChain1Url" resolve to the
        /// same column. Pause is written directly by ComboBox_Selected, and the status columns are
        /// only read.
        /// </summary>
        Dictionary<string, Column> columns = new Dictionary<string, Column>(StringComparer.OrdinalIgnoreCase)
        {
            { "picOnlineUrl", CrownStyleEditor.PicOnlineUrl },
            { "picUrl", CrownStyleEditor.PicUrl },
            { "subChain1Name", CrownStyleEditor.SubChain1Name },
            { "subChain1Url", CrownStyleEditor.SubChain1Url },
            { "subChain2Name", CrownStyleEditor.SubChain2Name },
            { "subChain2Url", CrownStyleEditor.SubChain2Url },
            { "subChain3Name", CrownStyleEditor.SubChain3Name },
            { "subChain3Url", CrownStyleEditor.SubChain3Url },
            { "subChain4Name", CrownStyleEditor.SubChain4Name },
            { "subChain4Url", CrownStyleEditor.SubChain4Url },
            { "subChain5Name", CrownStyleEditor.SubChain5Name },
            { "subChain5Url", CrownStyleEditor.SubChain5Url }
        };

        /// <summary>
        /// Wires the image selector, the six URL boxes, the five name boxes and the pause combo to
        /// this control's handlers. It then creates the task timer and sets IsYesOrNo as the last
        /// step.
        /// </summary>
        void _InitData()
        {
            Image_PicOnlineUrl.GetPlatform = () => EPlatform.Sogou;
            Image_PicOnlineUrl.GetAccs = () => AppConfig.AccountList.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            // Hides the selector's tab at index 1 and opens it on the tab at index 2.
            Image_PicOnlineUrl.SetHiddenTabItem(new List<int>() { 1 });
            Image_PicOnlineUrl.SetFirstSelectedTabItem(2);
            Image_PicOnlineUrl.SetShowDelete();
            Image_PicOnlineUrl.IsImageCanShow = ImageFilterHelper.ImageCanShow;
            Image_PicOnlineUrl.SetSingleUpload(true);
            // The selector gets an empty account list from GetSelectedAccounts. GetImageSizes
            // hands back only the width and height the selector passes in, as a single-element
            // list.
            Image_PicOnlineUrl.GetSelectedAccount = GetSelectedAccounts;
            Image_PicOnlineUrl.GetSize = GetImageSizes;
            // When an image is picked, ImageCallback sends the result through _Text, the same path
            // a typed name takes.
            Image_PicOnlineUrl.ChangedAction = ImageCallback;

            // Clicking inside the editor outside a text box moves logical focus to the nearest
            // focusable ancestor. The box being edited then loses focus, and its LostFocus handler
            // commits the value.
            MouseLeftButtonDown += (sender, e) =>
            {
                InvokeHelper.Invoke(() =>
                {
                    FrameworkElement parent = (FrameworkElement)Parent;
                    // Walks up Parent until it finds a Focusable element. If none is found, null
                    // is passed, which clears the scope's focused element.
                    while (parent != null && !parent.Focusable)
                        parent = (FrameworkElement)parent.Parent;
                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parent);
                }, null, true, DispatcherPriority.Normal);
            };

            // The picture visit-URL box shares the sub-link URL wiring: account source for
            // lookups, suffix callback, domain list, and commit on lost focus or Enter.
            TextBox_PicUrl.GetDBKey += GetAccItems;
            TextBox_PicUrl.ValueChanged += UrlValueChanged;
            TextBox_PicUrl.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_PicUrl.LostFocus += ExAutoEditText_LostFocus;
            TextBox_PicUrl.KeyDown += ExAutoEditText_KeyDown;

            // Name boxes commit plain text through _Text. The URL boxes below go through
            // _VisitUrl, which also keeps the local URL fields up to date.
            TextBox_SubChain1Name.LostFocus += EditUrl_LostFocus;
            TextBox_SubChain1Name.KeyDown += Name_KeyDown;
            TextBox_SubChain2Name.LostFocus += EditUrl_LostFocus;
            TextBox_SubChain2Name.KeyDown += Name_KeyDown;
            TextBox_SubChain3Name.LostFocus += EditUrl_LostFocus;
            TextBox_SubChain3Name.KeyDown += Name_KeyDown;
            TextBox_SubChain4Name.LostFocus += EditUrl_LostFocus;
            TextBox_SubChain4Name.KeyDown += Name_KeyDown;
            TextBox_SubChain5Name.LostFocus += EditUrl_LostFocus;
            TextBox_SubChain5Name.KeyDown += Name_KeyDown;

            TextBox_SubChain1Url.LostFocus += ExAutoEditText_LostFocus;
            TextBox_SubChain1Url.KeyDown += ExAutoEditText_KeyDown;
            TextBox_SubChain2Url.LostFocus += ExAutoEditText_LostFocus;
            TextBox_SubChain2Url.KeyDown += ExAutoEditText_KeyDown;
            TextBox_SubChain3Url.LostFocus += ExAutoEditText_LostFocus;
            TextBox_SubChain3Url.KeyDown += ExAutoEditText_KeyDown;
            TextBox_SubChain4Url.LostFocus += ExAutoEditText_LostFocus;
            TextBox_SubChain4Url.KeyDown += ExAutoEditText_KeyDown;
            TextBox_SubChain5Url.LostFocus += ExAutoEditText_LostFocus;
            TextBox_SubChain5Url.KeyDown += ExAutoEditText_KeyDown;

            TextBox_SubChain1Url.GetDBKey += GetAccItems;
            TextBox_SubChain1Url.ValueChanged += UrlValueChanged;
            TextBox_SubChain1Url.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_SubChain2Url.GetDBKey += GetAccItems;
            TextBox_SubChain2Url.ValueChanged += UrlValueChanged;
            TextBox_SubChain2Url.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_SubChain3Url.GetDBKey += GetAccItems;
            TextBox_SubChain3Url.ValueChanged += UrlValueChanged;
            TextBox_SubChain3Url.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_SubChain4Url.GetDBKey += GetAccItems;
            TextBox_SubChain4Url.ValueChanged += UrlValueChanged;
            TextBox_SubChain4Url.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_SubChain5Url.GetDBKey += GetAccItems;
            TextBox_SubChain5Url.ValueChanged += UrlValueChanged;
            TextBox_SubChain5Url.GetDomains += DomainHelper.GetDomainByAcc;

            // Pause options come from the shared data source. Picking one commits at once through
            // ComboBox_Selected.
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.Selected += ComboBox_Selected;

            // BgRun is the callback for every task queued by LoadData. Its control updates go
            // through InvokeHelper.
            _ExecTaskTimer = new LIFOTaskTimer(BgRun);

            // Set last, so EditCheck stays false until every handler above is attached.
            IsYesOrNo = true;
        }

        #endregion 构造，初始化，事件绑定

        /// <summary>
        /// 图片回调
        /// </summary>
        /// <param name="aName">控件名称</param>
        /// <param name="result">返回值</param>
        void ImageCallback(string aName, JwReturnData result)
        {
            // Wraps the selector's result in a temporary ExAutoEditText that carries the
            // selector's Tag. _Text can then look up the column from that Tag and treat the
            // picture like any text edit. An unknown control name ends in the catch and is only
            // logged.
            try
            {
                ExAutoEditText ExAutoEditText = new ExAutoEditText();
                ExAutoImageSelector temp = this.FindName(aName) as ExAutoImageSelector;
                ExAutoEditText.Tag = temp.Tag;
                ExAutoEditText.Text = result.Value;
                _Text(ExAutoEditText);
            }
            catch (Exception ex)
            {
                _Logger.Error("SetSingleCrownImageData", ex);
            }
        }

        private void ComboBox_Selected(JwComboBoxItem obj)
        {
            try
            {
                // Writes the chosen pause key unless editing is blocked. With one loaded record, a
                // key equal to its stored Pause value is skipped; in multi-record mode there is no
                // stored value, so every pick is written.
                if (!EditCheck()) return;

                var aValue = ComboBox_Pause.GetSelectedKey();

                if (_EditItem != null)
                {
                    if (aValue == (string)_EditItem.Value[CrownStyleEditor.Pause])
                        return;
                }

                UpdateNew(CrownStyleEditor.Pause, aValue);
            }
            catch (Exception ex)
            {
                _Logger.Error("SogouOptimizer-ComboBox_Selected", ex);
            }
        }

        #region TextBox双击、回车，OnLostFocus

        /// <summary>
        /// Name boxes commit through _Text whenever focus leaves them.
        /// </summary>
        private void EditUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            ExAutoEditText _TextBox = sender as ExAutoEditText;
            _Text(_TextBox);
        }

        private void Name_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard.IsKeyDown reads the live key state rather than e.Key, so the commit runs on
            // any key event that fires while Return is held down.
            if (Keyboard.IsKeyDown(Key.Return))
            {
                ExAutoEditText _TextBox = sender as ExAutoEditText;
                _Text(_TextBox);
            }
        }

        private void ExAutoEditText_LostFocus(object sender, RoutedEventArgs e)
        {
            // URL boxes commit through _VisitUrl in manual mode, with IsAuto false.
            ExAutoUrlText TextBox = sender as ExAutoUrlText;
            _VisitUrl(TextBox);
        }

        private void ExAutoEditText_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Return))
            {
                ExAutoUrlText TextBox = sender as ExAutoUrlText;
                _VisitUrl(TextBox);
            }
        }

        #endregion TextBox双击、回车，OnLostFocus

        #region 访问URL、updata数据表

        /// <summary>
        /// 文本框失去焦点以及回车事件
        /// </summary>
        private void _Text(ExAutoEditText _TextBox)
        {
            // Commits a name or picture value. The Tag picks the column through the columns map,
            // the value is compared with the current one, and UpdateNew runs only when it changed.
            try
            {
                if (!EditCheck()) return;

                string key = _TextBox?.Tag.ToString();

                columns.TryGetValue(key.ToLower(), out var column);

                string newValue = _TextBox.Text;

                // Single-record mode: compares with the stored column, and an unchanged value
                // stops here.
                if (_EditItem != null)
                {
                    if (newValue.Equals((string)_EditItem.Value[column]))
                        return;
                }
                else
                {
                    // Multi-record mode: compares with the local _Item. For example, Tag
                    // "SubChain3Name" gives aType 2, so subChains[2].name is checked and replaced.
                    _GetModules(key, out var aType, out var index);

                    string oldValue = string.Empty;

                    // For the online picture (aType 5) the old value is read but not compared, so
                    // every picture value that arrives is written.
                    if (aType == 5)
                    {
                        oldValue = _Item.picInfo.picUploadUrl == null ? "" : _Item.picInfo.picUploadUrl;
                    }
                    else
                    {
                        SubChainInfo subInfo = _Item.subChains[aType];
                        oldValue = subInfo.name == null ? "" : subInfo.name;
                        if (newValue.Equals(oldValue))
                            return;
                        subInfo.name = newValue;
                    }
                }

                UpdateNew(column, newValue);
            }
            catch (Exception exception)
            {
                _Logger.Error("SogouOptimizer-TextBox_KeyUp", exception);
            }
        }

        /// <summary>
        /// 访问URL
        /// </summary>
        /// <param name="_TextBox"></param>
        /// <param name="IsAuto"></param>
        private void _VisitUrl(ExAutoUrlText _TextBox, bool IsAuto = false)
        {
            // Handles URL boxes in two modes. Manual mode mirrors _Text for the URL fields: aType
            // 6 is the picture visit URL and 0 to 4 are the sub-link URLs. Auto mode comes from a
            // suffix callback and skips EditCheck and the change test.
            try
            {
                string key = _TextBox?.Tag.ToString();

                columns.TryGetValue(key.ToLower(), out var column);

                if (!IsAuto)
                {
                    if (!EditCheck()) return;

                    string newValue = _TextBox.Text;

                    if (_EditItem != null)
                    {
                        if (newValue.Equals(_EditItem.Value[column].ToString()))
                            return;
                    }
                    else
                    {
                        _GetModules(key, out var aType, out var index);

                        string oldValue = string.Empty;

                        // The picture visit URL (Tag "PicUrl") is kept in picInfo; every other Tag
                        // falls through to a subChains entry.
                        if (aType == 6)
                        {
                            oldValue = _Item.picInfo.picVisitUrl == null ? "" : _Item.picInfo.picVisitUrl;
                            if (newValue.Equals(oldValue))
                                return;
                            _Item.picInfo.picVisitUrl = newValue;
                        }
                        else
                        {
                            SubChainInfo subInfo = _Item.subChains[aType];
                            oldValue = subInfo.url == null ? "" : subInfo.url;
                            if (newValue.Equals(oldValue))
                                return;
                            subInfo.url = newValue;
                        }
                    }

                    UpdateNew(column, newValue);
                }
                else
                {
                    // When more than one index is selected, the local field and the box are
                    // emptied, because UpdateNew will write each ID's own suffix rather than one
                    // shared text.
                    if (GetExSelectedKey?.Invoke().mIndexs.Count > 1)
                    {
                        if (_Item != null)
                        {
                            _GetModules(key, out var aType, out var index);
                            if (aType == 6)
                                _Item.picInfo.picVisitUrl = "";
                            else
                                _Item.subChains[aType].url = "";
                            _TextBox.Text = "";
                        }
                    }

                    // The empty value is ignored in auto mode; UpdateNew puts each ID's entry from
                    // _UrlSuffix in its place.
                    UpdateNew(column, "", IsAuto);
                }
            }
            catch (Exception exception)
            {
                _Logger.Error("SogouOptimizer-TextBox_KeyUp", exception);
            }
        }

        /// <summary>
        /// 更新数据库方法（新接口）
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="IsAuto"></param>
        private void UpdateNew(Column column, object value, bool IsAuto = false)
        {
            // Runs the write inside a progress window. It fetches the selection, calls
            // BCrownStyle.UpdataEditor once per selected index in parallel, and collects each ID's
            // group and plan ID lists in concurrent dictionaries so the threads do not collide.
            try
            {
                object countLock = new object();
                int bgCount = 0;
                // Used as the progress maximum. GetSelectedCount must be assigned, since .Value is
                // read inside the progress callback.
                int? bgMaxCount = GetSelectedCount?.Invoke();
                string aDescription = "修改广告创意";
                Prilarix.Common.Progress mainProgress = new Prilarix.Common.Progress(aDescription, null);

                GetExSelectedModel selected = null;

                ConcurrentDictionary<long, List<long>> groupIds = new ConcurrentDictionary<long, List<long>>();
                ConcurrentDictionary<long, List<long>> planIds = new ConcurrentDictionary<long, List<long>>();

                ProgressWindow.ShowProgressBar(mainProgress, aDescription, "正在准备数据...", (customprogress) =>
                {
                    customprogress.ReportProgress(0, bgMaxCount.Value);
                    selected = GetExSelectedKey?.Invoke();
                    // Stops when there is no selection, or when the selection is empty and not an
                    // except-selected one. The bar completes either way. If selected stays null,
                    // the later check skips the tree and grid refresh.
                    if (selected == null ||
                        (selected.GetSelected.Count == 0 && !selected.IsExceptSelected)) { customprogress.Complete(); return; }
                    Parallel.ForEach(selected.mIndexs, item =>
                    {
                        // Cancellation is checked per item: items already running finish, and
                        // later ones return at once.
                        if (mainProgress.IsCancel) return;
                        object itemValue = value;
                        if (IsAuto)
                        {
                            // Auto mode: each ID gets its own suffix, and an ID missing from the
                            // map writes null.
                            _UrlSuffix.TryGetValue(item.Index.ID, out string suffix);
                            itemValue = suffix;
                        }
                        List<long> itemGroupIds = null, itemPlanIds = null;
                        int count = BCrownStyle.UpdataEditor(item.Index.ID, column, itemValue, mainProgress, selected, out itemGroupIds, out itemPlanIds);
                        // Null lists from UpdataEditor become empty lists, so SetTreeFont gets an
                        // entry for every processed ID.
                        groupIds[item.Index.ID] = itemGroupIds ?? new List<long>();
                        planIds[item.Index.ID] = itemPlanIds ?? new List<long>();
                        // bgCount is summed under countLock because Parallel.ForEach runs the body
                        // on several threads at once.
                        lock (countLock)
                        {
                            bgCount += count;
                        }
                    });
                    if (mainProgress.IsCancel) return;
                    customprogress.Complete();
                });

                // A cancelled run skips the tree and grid refresh, even though some items may
                // already have been written.
                if (mainProgress.IsCancel) return;
                if (selected == null) return;
                //刷新修改过的推广组的字体
                DeleteManager.SetTreeFont(ELocalMateriayType.Unit, groupIds, FontWeights.Bold);
                //刷新修改过的计划的字体
                DeleteManager.SetTreeFont(ELocalMateriayType.Plan, planIds, FontWeights.Bold);
                //刷新API数据列表
                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                _Logger.Error("SogouOptimizer-DeleteSelectInfoAvailable", ex);
            }
        }

        #endregion 访问URL、updata数据表

        /// <summary>
        /// 各种值变化的回调
        /// </summary>
        /// <param name="name"></param>
        /// <param name="suffix"></param>
        private void UrlValueChanged(string name, Dictionary<long, string> suffix)
        {
            try
            {
                // An empty suffix map or a missing control name is ignored.
                if (suffix == null || suffix.Count == 0 || string.IsNullOrEmpty(name))
                    return;
                // Replaces the stored map, then commits the named box in auto mode. For example,
                // {101:"x", 102:"y"} makes UpdateNew write "x" to ID 101 and "y" to ID 102.
                _UrlSuffix = suffix;

                ExAutoUrlText _TextBox = this.FindName(name) as ExAutoUrlText;

                _VisitUrl(_TextBox, true);
            }
            catch (Exception ex)
            {
                _Logger.Error("DynamicEditCallBack", ex);
            }
        }

        /// <summary>
        /// 数据源回调
        /// </summary>
        /// <returns></returns>
        private List<QuaveNor.Ellanix.Account.AccItem> GetAccItems()
        {
            // Turns the selected index IDs into account items by matching each ID with an
            // account's Aid parsed as long. IDs with no match are dropped, an empty selection
            // gives an empty list, and any exception gives null.
            try
            {
                var accItems = GetExSelectedKey?.Invoke();

                List<long> accIds = new List<long>();
                foreach (SearchIndex item in accItems.mIndexs)
                {
                    accIds.Add(item.Index.ID);
                }

                if (accIds.Count == 0)
                    return new List<QuaveNor.Ellanix.Account.AccItem>();
                List<AccItem> list = new List<AccItem>();
                foreach (long accId in accIds)
                {
                    AccItem aItem = AppConfig.AccountList.Find(acc => acc.Aid.ToLong(0) == accId);
                    if (aItem != null)
                        list.Add(aItem);
                }
                // Converts each element to the QuaveNor.Ellanix.Account.AccItem type this callback
                // returns.
                return list.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex)
            {
                _Logger.Error("GetAccItems", ex);
                return null;
            }
        }

        /// <summary>
        /// 数据源回调
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private List<System.Windows.Size> GetImageSizes(double width, double height)
        {
            try
            {
                // Returns the requested width and height as a one-element list.
                return new List<System.Windows.Size> { new() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                _Logger.Error("GetSize", ex);
                return null;
            }
        }

        /// <summary>
        /// 数据源回调
        /// </summary>
        /// <returns></returns>
        private List<long> GetSelectedAccounts()
        {
            // The image selector always gets an empty account list from here.
            return new List<long>();
        }

        /// <summary>
        /// 编辑中检测
        /// </summary>
        /// <returns></returns>
        public bool EditCheck()
        {
            // Allows edits only after init (IsYesOrNo) and loading (LoadComplete) have finished,
            // and then only when at least one row key was loaded or multi-select mode is on.
            // Example: IsMuilty null with an empty list leaves requestDatas empty, so every edit
            // is refused.
            try
            {
                if (LoadComplete && IsYesOrNo && requestDatas != null)
                {
                    if (requestDatas.Count >= 1)
                        return true;
                    if (IsMuilty == true)
                        return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                _Logger.Error(exception);
                return false;
            }
        }

        #region 数据源展示

        /// <summary>
        /// 装载编辑数据
        /// </summary>
        /// <param name="obj">请求的集合</param>
        /// <param name="aIsMuilty">是否是多选</param>
        public void LoadData(List<string> obj, bool? aIsMuilty)
        {
            // Marks the form as loading so EditCheck blocks edits until BgRun finishes, records
            // the mode, and queues the keys.
            LoadComplete = false;
            IsMuilty = aIsMuilty;
            _ExecTaskTimer.AddTask(new TaskQueueState() { TaskParam = new object[] { obj } });
        }

        /// <summary>
        /// 请求数据
        /// </summary>
        /// <param name="state"></param>
        private void BgRun(TaskQueueState state)
        {
            try
            {
                // A missing or cancelled task does nothing. The cancel flag is checked again after
                // the parameter is read.
                if (state == null || state.TaskCancel || state.TaskParam == null)
                    return;
                var adcrBcurls = state.TaskParam[0] as List<string>;
                if (state.TaskCancel)
                    return;
                // requestDatas is rebuilt from scratch on each load.
                requestDatas.Clear();

                // IsMuilty null with no keys means there is nothing to edit. The form is cleared
                // and both models are dropped, but LoadComplete is still set.
                if (IsMuilty == null && (adcrBcurls == null || adcrBcurls.Count == 0))
                {
                    lock (_Lock)
                    {
                        _ClearData();
                        _Item = null;
                        _EditItem = null;
                        LoadComplete = true;
                    }
                    return;
                }

                lock (_Lock)
                {
                    requestDatas.AddRange(adcrBcurls);
                    // Multi-record mode (flag true or more than one key): a blank local model with
                    // five empty sub-links, and placeholder text in the form.
                    if ((IsMuilty == true) || requestDatas.Count > 1)
                    {
                        _Item = new MCrownStyle();
                        for (int i = 0; i < 5; i++)
                        {
                            _Item.subChains[i] = new SubChainInfo();
                        }
                        _ClearDataDefault();
                    }
                    else
                    {
                        _Item = null;
                        // A single key is split on '_' and must have exactly three parts; parts 1
                        // and 2 are the account ID and the record ID. For example, "x_12_345"
                        // loads record 345 of account 12. Any other shape loads nothing and leaves
                        // the form as it was.
                        string[] data = requestDatas[0].Split('_');
                        if (data != null && data.Length == 3)
                        {
                            var accId = data[1].ToLong(0);
                            var adcrCbID = data[2].ToLong(0);
                            _RequestData(accId, adcrCbID);
                        }
                    }
                    // Set inside the lock only after the chosen mode's data is in place.
                    LoadComplete = true;
                }
            }
            catch (Exception exception)
            {
                _Logger.Error("DynamicCreativeEdit-BgRun", exception);
            }
        }

        #region 请求数据，设置编辑状态数据，并列集合

        /// <summary>
        /// 请求数据
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="callbackId"></param>
        private void _RequestData(long accId, long callbackId)
        {
            try
            {
                // Stores the result as _EditItem even when it is null. A null result clears the
                // form; otherwise the row is shown.
                var re = BCrownStyle.GetSelectedItem(accId, callbackId);

                _EditItem = re;

                if (re == null)
                {
                    _ClearData();
                }
                else
                {
                    _GetData(re.Value, accId);
                }
            }
            catch (Exception ex)
            {
                _Logger.Error("DynamicEditUrl", ex);
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="_Item"></param>
        /// <param name="accId"></param>
        private void _GetData(DataReaderItem _Item, long accId)
        {
            try
            {
                // Errors are shown first. Then every control is filled through InvokeHelper, and
                // the multi-record placeholders are removed.
                _SetErrorSource(_Item);

                InvokeHelper.Invoke(() =>
                {
                    TextBox_SubChain1Name.Watermark = "";
                    TextBox_SubChain2Name.Watermark = "";
                    TextBox_SubChain3Name.Watermark = "";
                    TextBox_SubChain4Name.Watermark = "";
                    TextBox_SubChain5Name.Watermark = "";
                    TextBox_SubChain1Url.Watermark = "";
                    TextBox_SubChain2Url.Watermark = "";
                    TextBox_SubChain3Url.Watermark = "";
                    TextBox_SubChain4Url.Watermark = "";
                    TextBox_SubChain5Url.Watermark = "";
                    TextBox_SubChain1Name.Text = (string)_Item[CrownStyleEditor.SubChain1Name];
                    TextBox_SubChain2Name.Text = (string)_Item[CrownStyleEditor.SubChain2Name];
                    TextBox_SubChain3Name.Text = (string)_Item[CrownStyleEditor.SubChain3Name];
                    TextBox_SubChain4Name.Text = (string)_Item[CrownStyleEditor.SubChain4Name];
                    TextBox_SubChain5Name.Text = (string)_Item[CrownStyleEditor.SubChain5Name];
                    TextBox_SubChain1Url.Text = (string)_Item[CrownStyleEditor.SubChain1Url];
                    TextBox_SubChain2Url.Text = (string)_Item[CrownStyleEditor.SubChain2Url];
                    TextBox_SubChain3Url.Text = (string)_Item[CrownStyleEditor.SubChain3Url];
                    TextBox_SubChain4Url.Text = (string)_Item[CrownStyleEditor.SubChain4Url];
                    TextBox_SubChain5Url.Text = (string)_Item[CrownStyleEditor.SubChain5Url];

                    // Pause is stored as an integer, and the combo is selected by its string form.
                    var pauseValue = (int)_Item[CrownStyleEditor.Pause];
                    ComboBox_Pause.SetSelectedByKey(pauseValue.ToString());

                    // An http or https online picture URL is replaced by the local path that
                    // ImageInfoList records for that URL in the account's table. With no matching
                    // row, the selector gets null.
                    var picUrl = _Item[CrownStyleEditor.PicOnlineUrl].ToString();
                    if (picUrl.StartsWith("http://") || picUrl.StartsWith("https://"))
                    {
                        var command = ImageInfoList.Select(ImageInfoList.LocalPath);
                        command.WhereBuilder = ImageInfoList.OnLineUrl == picUrl;
                        picUrl = command.ExecuteScalar(DBKeyHelper.GetTableIndex(accId))?.ToString();
                    }
                    Image_PicOnlineUrl.SetValue(picUrl);

                    var picVistUrl = _Item[CrownStyleEditor.PicUrl];
                    TextBox_PicUrl.Watermark = "";
                    TextBox_PicUrl.Text = (string)picVistUrl;

                    // A status of 1000 shows an empty label. Any other value is converted to
                    // EExIdeaStatus and shown with its attached text; the picture status below
                    // follows the same rule.
                    if ((int)_Item[CrownStyleEditor.SubChainStatus] == 1000)
                    {
                        Label_SubChainStatus.Content = "";
                    }
                    else
                    {
                        var subChainStatusValue = ((string)_Item[CrownStyleEditor.SubChainStatus]).ToInt(0);
                        Label_SubChainStatus.Content = ((EExIdeaStatus)subChainStatusValue).GetAttachBinderData();
                    }
                    if ((int)_Item[CrownStyleEditor.PicStatus] == 1000)
                    {
                        Label_PicStatus.Content = "";
                    }
                    else
                    {
                        var picStatusValue = ((string)_Item[CrownStyleEditor.PicStatus]).ToInt(0);
                        Label_PicStatus.Content = ((EExIdeaStatus)picStatusValue).GetAttachBinderData();
                    }
                });
            }
            catch (Exception ex)
            {
                _Logger.Error("ShowPageDataEdit", ex);
            }
        }

        /// <summary>
        /// 设置错误源
        /// </summary>
        /// <param name="_Item"></param>
        void _SetErrorSource(DataReaderItem? _Item)
        {
            try
            {
                // A null item empties the error list.
                if (_Item == null)
                {
                    InvokeHelper.Invoke(() => Record_Error.ErrorSource = new List<string>());
                    return;
                }
                var item = _Item.Value;
                List<string> errors = new();
                // Collects a message for a non-zero RepeatStatus code, plus one message for each
                // entry in the LocalStatus JSON array.
                if ((int)item[CrownStyleEditor.RepeatStatus] != 0)
                    errors.Add(ErrorManager.GetErrorMessage(EPlatform.Sogou, (long)item[CrownStyleEditor.RepeatStatus], ""));
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[CrownStyleEditor.LocalStatus]);
                if (localStatus != null && localStatus.Count > 0)
                {
                    foreach (LocalStatusModel status in localStatus)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(EPlatform.Sogou, status.ErrorCode, ""));
                    }
                }
                InvokeHelper.Invoke(() => Record_Error.ErrorSource = errors);
            }
            catch (Exception ex)
            {
                _Logger.Error("SetErrorSource", ex);
            }
        }

        /// <summary>
        /// 清空编辑数据
        /// </summary>
        private void _ClearData()
        {
            try
            {
                // Empties every control and the error list and removes placeholders. Used when no
                // record is loaded or found.
                _SetErrorSource(null);

                InvokeHelper.Invoke(() =>
                {
                    TextBox_SubChain1Name.Watermark = "";
                    TextBox_SubChain2Name.Watermark = "";
                    TextBox_SubChain3Name.Watermark = "";
                    TextBox_SubChain4Name.Watermark = "";
                    TextBox_SubChain5Name.Watermark = "";
                    TextBox_SubChain1Url.Watermark = "";
                    TextBox_SubChain2Url.Watermark = "";
                    TextBox_SubChain3Url.Watermark = "";
                    TextBox_SubChain4Url.Watermark = "";
                    TextBox_SubChain5Url.Watermark = "";
                    TextBox_SubChain1Name.Text = "";
                    TextBox_SubChain2Name.Text = "";
                    TextBox_SubChain3Name.Text = "";
                    TextBox_SubChain4Name.Text = "";
                    TextBox_SubChain5Name.Text = "";
                    TextBox_SubChain1Url.Text = "";
                    TextBox_SubChain2Url.Text = "";
                    TextBox_SubChain3Url.Text = "";
                    TextBox_SubChain4Url.Text = "";
                    TextBox_SubChain5Url.Text = "";

                    Image_PicOnlineUrl.SetValue(null);
                    TextBox_PicUrl.Watermark = "";
                    TextBox_PicUrl.Text = "";

                    ComboBox_Pause.SelectedItem = null;
                    Label_SubChainStatus.Content = "";
                    Label_PicStatus.Content = "";
                });
            }
            catch (Exception ex)
            {
                _Logger.Error(ex);
            }
        }

        /// <summary>
        /// 设置编辑状态默认值
        /// </summary>
        private void _ClearDataDefault()
        {
            try
            {
                // Drops the single record so handlers compare against _Item, clears the errors,
                // then shows placeholders.
                _EditItem = null;

                _SetErrorSource(null);

                _ClearDataD();
            }
            catch (Exception ex)
            {
                _Logger.Error(ex);
            }
        }

        /// <summary>
        /// Like _ClearData, but puts _DefaultWatermark in every box and in both status labels so
        /// the form shows placeholders instead of blanks.
        /// </summary>
        private void _ClearDataD()
        {
            InvokeHelper.Invoke(() =>
            {
                TextBox_SubChain1Name.Watermark = _DefaultWatermark;
                TextBox_SubChain2Name.Watermark = _DefaultWatermark;
                TextBox_SubChain3Name.Watermark = _DefaultWatermark;
                TextBox_SubChain4Name.Watermark = _DefaultWatermark;
                TextBox_SubChain5Name.Watermark = _DefaultWatermark;
                TextBox_SubChain1Url.Watermark = _DefaultWatermark;
                TextBox_SubChain2Url.Watermark = _DefaultWatermark;
                TextBox_SubChain3Url.Watermark = _DefaultWatermark;
                TextBox_SubChain4Url.Watermark = _DefaultWatermark;
                TextBox_SubChain5Url.Watermark = _DefaultWatermark;

                TextBox_SubChain1Name.Text = "";
                TextBox_SubChain2Name.Text = "";
                TextBox_SubChain3Name.Text = "";
                TextBox_SubChain4Name.Text = "";
                TextBox_SubChain5Name.Text = "";
                TextBox_SubChain1Url.Text = "";
                TextBox_SubChain2Url.Text = "";
                TextBox_SubChain3Url.Text = "";
                TextBox_SubChain4Url.Text = "";
                TextBox_SubChain5Url.Text = "";

                Image_PicOnlineUrl.SetValue(null);
                TextBox_PicUrl.Watermark = _DefaultWatermark;
                TextBox_PicUrl.Text = "";

                ComboBox_Pause.SelectedItem = null;
                Label_SubChainStatus.Content = _DefaultWatermark;
                Label_PicStatus.Content = _DefaultWatermark;
            });
        }

        #endregion 请求数据，设置编辑状态数据，并列集合

        #endregion 数据源展示

        /// <summary>
        /// 根据标识获取对应的数值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="type"></param>
        /// <param name="index"></param>
        private void _GetModules(string key, out int type, out int index)
        {
            // Maps a control Tag to the slot used in _Item. The SubChain1 to SubChain5 prefixes
            // give 0 to 4, the subChains index; "PicOnlineUrl" gives 5 and "PicUrl" gives 6. Any
            // other key stays 0. The checks are case-sensitive, and index is always 0.
            type = 0;
            index = 0;
            if (key.StartsWith("SubChain1"))
                type = 0;
            if (key.StartsWith("SubChain2"))
                type = 1;
            if (key.StartsWith("SubChain3"))
                type = 2;
            if (key.StartsWith("SubChain4"))
                type = 3;
            if (key.StartsWith("SubChain5"))
                type = 4;
            if (key == "PicOnlineUrl")
                type = 5;
            if (key == "PicUrl")
                type = 6;
        }
    }
}
