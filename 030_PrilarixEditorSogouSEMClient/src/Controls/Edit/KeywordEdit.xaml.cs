/*
 * Edits the fields of one or many selected keywords: the word, the PC and mobile visit URLs, the
 * price or group price, the match type and the pause state. LoadData queues the selected keys on a
 * LIFO task timer, and TaskQueue_Test then fills the controls from one data row or blanks them
 * with "(空)" watermarks for a multi-selection. After that it sets _IsLoad. Each UI event passes
 * EditCheck, compares the new value with _Item or _Entity, and calls Edit. Edit applies the value
 * to every selected index under a progress dialog, bolds the touched groups and plans in the tree,
 * and calls RefreshGrid, so the host must assign GetExSelectedKey, GetSelectedCount and
 * RefreshGrid first.
 */
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl.AutoControls;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using static QuaveNor.Ellanix.V4.Account;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Prilarix.Editor.SogouSEM.LogHelper;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
    /// <summary>
    /// KeywordEdit.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordEdit : UserControl
    {
        /// <summary>
        /// Placeholder used as the watermark of every box in multi-select mode, and as the price
        /// text while the group-price checkbox is checked.
        /// </summary>
        private readonly string _空 = "(空)";
        /// <summary>
        /// Host-supplied source of the current selection; Edit, GetAuthAccFunc and the automatic
        /// URL paths read its GetSelected, mIndexs and IsExceptSelected members.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;
        /// <summary>
        /// True forces multi-select mode, and EditCheck then allows edits even with no keys. Null
        /// together with an empty key list makes TaskQueue_Test clear the form. False leaves the
        /// mode to the key count.
        /// </summary>
        private bool? _IsMuilty = false;
        /// <summary>
        /// Host-supplied selection count that Edit uses as the progress maximum; Edit reads its
        /// Value, so it must be assigned and return a value.
        /// </summary>
        public Func<int> GetSelectedCount;
        public Action RefreshGrid;
        /// <summary>
        /// False from LoadData until TaskQueue_Test finishes, so EditCheck turns away every edit
        /// while a load is pending.
        /// </summary>
        private bool _IsLoad = false;
        /// <summary>
        /// Set only at the end of Init, so handlers raised while the controls are being set up
        /// cannot reach Edit.
        /// </summary>
        bool canRun = false;
        /// <summary>
        /// Keys from the latest load; TaskQueue_Test clears and refills it, and EditCheck needs at
        /// least one unless _IsMuilty is true.
        /// </summary>
        List<string> _EditKeys = new List<string>();
        /// <summary>
        /// Data row of the single selected keyword, or null in multi-select and cleared states;
        /// handlers skip an edit whose value equals the row's column.
        /// </summary>
        DataReaderItem? _Item;
        /// <summary>
        /// Scratch keyword used only in multi-select mode to remember the last value sent per
        /// field, so the same input entered twice runs Edit once.
        /// </summary>
        MKeyword _Entity = null;
        /// <summary>
        /// Runs TaskQueue_Test for each queued load.
        /// </summary>
        LIFOTaskTimer mLIFOTaskTimer;
        /// 锁定
        object syncLockObj = MyGuid.NewGuid();
        /// <summary>
        /// Per-account PC URLs from the URL box's ValueChanged event, keyed by account id; Edit
        /// looks each index id up here in automatic mode.
        /// </summary>
        Dictionary<long, string> _VisitUrls;
        Dictionary<long, string> _MobileVisitUrls;

        /// <summary>
        /// InitializeComponent must run before Init, because Init wires handlers onto the controls
        /// that the XAML creates.
        /// </summary>
        public KeywordEdit()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // A click on the control's background hands focus to an ancestor through
            // FocusDelegate.
            this.MouseLeftButtonDown += KeywordEdit_MouseLeftButtonDown;
            TextBox_Word.LostFocus += TextBox_Word_LostFocus;
            TextBox_Word.KeyDown += TextBox_Word_KeyDown;
            TextBox_VisitUrl.LostFocus += TextBox_VisitUrl_LostFocus;
            TextBox_VisitUrl.KeyDown += TextBox_VisitUrl_KeyDown;
            TextBox_MobileVisitUrl.LostFocus += TextBox_MobileVisitUrl_LostFocus;
            TextBox_MobileVisitUrl.KeyDown += TextBox_MobileVisitUrl_KeyDown;
            // Both URL boxes get their account list from GetAuthAccFunc and their domains from
            // DomainHelper.
            TextBox_VisitUrl.GetDBKey += GetAuthAccFunc;
            TextBox_VisitUrl.ValueChanged += TextBox_VisitUrl_ValueChanged;
            TextBox_VisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_MobileVisitUrl.GetDBKey += GetAuthAccFunc;
            TextBox_MobileVisitUrl.ValueChanged += TextBox_MobileVisitUrl_ValueChanged;
            TextBox_MobileVisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            // Set before the Checked and Unchecked handlers are attached, so this initial value
            // raises neither of them.
            CheckBox_IsGroupPrice.IsChecked = false;
            CheckBox_IsGroupPrice.Checked += CheckBox_IsGroupPrice_Checked;
            CheckBox_IsGroupPrice.Unchecked += CheckBox_IsGroupPrice_UnChecked;
            TextBox_Price.LostFocus += TextBox_Price_LostFocus;
            TextBox_Price.KeyDown += TextBox_Price_KeyDown;
            ComboBox_MatchType.SetDataSource(CommonDataSource.GetMatchTypeDataSource());
            ComboBox_MatchType.Selected += ComboBox_MatchType_Selected;
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.Selected += ComboBox_Pause_Selected;
            mLIFOTaskTimer = new LIFOTaskTimer(TaskQueue_Test);
            canRun = true;
        }

        #region UI事件
        /// <summary>
        /// Only re-enables and empties the price box; no edit is sent here, so the new price is
        /// applied when the user commits it through Edit_Price.
        /// </summary>
        private void CheckBox_IsGroupPrice_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                TextBox_Price.IsEnabled = true;
                TextBox_Price.Text = "";
            }
            catch (Exception ex) { log.Error("[KeywordEdit.CheckBox_IsGroupPrice_UnChecked]: ", ex); }
        }

        /// <summary>
        /// Locks the price box, shows the placeholder in it, and sends a price of 0 for every
        /// selected keyword.
        /// </summary>
        private void CheckBox_IsGroupPrice_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                TextBox_Price.IsEnabled = false;
                TextBox_Price.Text = _空;
                Edit(KeywordEditor.Price, 0, IsAuto: false);
            }
            catch (Exception ex) { log.Error("[KeywordEdit.CheckBox_IsGroupPrice_Checked]: ", ex); }
        }

        /// <summary>
        /// Skips an empty key, and in single mode it also skips a key equal to the row's current
        /// Pause value.
        /// </summary>
        private void ComboBox_Pause_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck()) { return; }
                var s = ComboBox_Pause.GetSelectedKey();
                if (string.IsNullOrEmpty(s)) { return; }
                if (_Item != null)
                {
                    if (s == (string)_Item.Value[KeywordEditor.Pause]) { return; }
                }
                Edit(KeywordEditor.Pause, s, IsAuto: false);
            }
            catch (Exception ex) { log.Error("[KeywordEdit.ComboBox_Pause_Selected]: ", ex); }
        }

        private void TextBox_Word_LostFocus(object sender, RoutedEventArgs e)
        {
            Edit_Word();
        }

        /// <summary>
        /// Pressing Enter commits the word just as losing focus does; the check reads the live
        /// keyboard state rather than the event's key.
        /// </summary>
        private void TextBox_Word_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Return))
            {
                Edit_Word();
            }
        }

        private void TextBox_VisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            Edit_VisitUrl();
        }

        private void TextBox_VisitUrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Return))
            {
                Edit_VisitUrl();
            }
        }

        private void TextBox_MobileVisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            Edit_MobileVisitUrl();
        }

        private void TextBox_MobileVisitUrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Return))
            {
                Edit_MobileVisitUrl();
            }
        }

        private void TextBox_Price_LostFocus(object sender, RoutedEventArgs e)
        {
            Edit_Price();
        }

        private void TextBox_Price_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Return))
            {
                Edit_Price();
            }
        }

        /// <summary>
        /// The selected key is read as a short and compared with the row's MatchType as an int, so
        /// an unchanged match type sends no edit.
        /// </summary>
        private void ComboBox_MatchType_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck()) { return; }
                var s = ComboBox_MatchType.GetSelectedKey<short>();
                if (_Item != null)
                {
                    if (s == (int)_Item.Value[KeywordEditor.MatchType]) { return; }
                }
                Edit(KeywordEditor.MatchType, s, IsAuto: false);
            }
            catch (Exception ex) { log.Error("[KeywordEdit.ComboBox_MatchType_Selected]: ", ex); }
        }

        /// <summary>
        /// Only runs EditCheck and discards its result; no edit is made.
        /// </summary>
        private void ComboBox_Tabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                EditCheck();
            }
            catch (Exception ex) { log.Error("[KeywordEdit.ComboBox_Tabs_SelectionChanged]: ", ex); }
        }

        /// <summary>
        /// Focus moves on the UI thread through InvokeHelper.
        /// </summary>
        private void KeywordEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InvokeHelper.Invoke(FocusDelegate);
        }

        /// <summary>
        /// Ignores an empty account map or empty text. Otherwise it stores the map and runs the
        /// automatic path, which skips EditCheck and the comparison with the current value.
        /// </summary>
        private void TextBox_MobileVisitUrl_ValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (arg2 == null || arg2.Count == 0) { return; }
                if (string.IsNullOrEmpty(arg1)) { return; }
                _MobileVisitUrls = arg2;
                Edit_MobileVisitUrl(IsAuto: true);
            }
            catch (Exception ex) { log.Error("[KeywordEdit.TextBox_MobileVisitUrl_ValueChanged]: ", ex); }
        }

        private void TextBox_VisitUrl_ValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (arg2 == null || arg2.Count == 0) { return; }
                if (string.IsNullOrEmpty(arg1)) { return; }
                _VisitUrls = arg2;
                Edit_VisitUrl(IsAuto: true);
            }
            catch (Exception ex) { log.Error("[KeywordEdit.TextBox_VisitUrl_ValueChanged]: ", ex); }
        }

        #endregion

        /// <summary>
        /// In single mode it compares the text with the row's Keyword. In multi mode a null Keyword
        /// is first turned into "", so Equals works, and then the text is recorded. For example,
        /// typing "abc" twice across a multi-selection edits only once.
        /// </summary>
        private void Edit_Word()
        {
            try
            {
                if (!EditCheck()) { return; }
                var s = TextBox_Word.Text;
                if (_Item != null)
                {
                    if (s.Equals((string)_Item.Value[KeywordEditor.Keyword])) { return; }
                }
                else
                {
                    if (_Entity.Keyword == null) { _Entity.Keyword = ""; }
                    if (s.Equals(_Entity.Keyword)) { return; }
                    _Entity.Keyword = s;
                }
                Edit(KeywordEditor.Keyword, s, IsAuto: false);
            }
            catch (Exception ex) { log.Error("[KeywordEdit.Edit_Word]: ", ex); }
        }

        /// <summary>
        /// The manual path is used for the Enter key and for lost focus. The automatic path is used
        /// after the URL box reports a URL for each account, and it sends an empty value and lets
        /// Edit look up each index's own URL.
        /// </summary>
        private void Edit_VisitUrl(bool IsAuto = false)
        {
            try
            {
                if (!IsAuto)
                {
                    if (!EditCheck()) { return; }
                    var s = TextBox_VisitUrl.Text;
                    if (_Item != null)
                    {
                        if (s.Equals((string)_Item.Value[KeywordEditor.PcDestinationUrl])) { return; }
                    }
                    else
                    {
                        if (_Entity.VisitUrl == null) { _Entity.VisitUrl = ""; }
                        if (s.Equals(_Entity.VisitUrl)) { return; }
                        _Entity.VisitUrl = s;
                    }
                    Edit(KeywordEditor.PcDestinationUrl, s, IsAuto: false);
                }
                else
                {
                    // Gathers the account ids of the selection. With exactly one account, that
                    // account's URL is also stored in the multi-select entity, so a later
                    // identical manual entry is skipped.
                    var model = GetExSelectedKey?.Invoke();
                    var aids = new List<long>();
                    foreach (var item in model.GetSelected)
                    {
                        aids.Add(item.accId);
                    }
                    if (aids.Count == 1 && _Entity != null)
                    {
                        _Entity.VisitUrl = _VisitUrls[aids[0]];
                    }
                    // The empty string is not applied as such, because with IsAuto true Edit
                    // replaces it per index from _VisitUrls.
                    Edit(KeywordEditor.PcDestinationUrl, "", IsAuto);
                }
            }
            catch (Exception ex) { log.Error("[KeywordEdit.Edit_VisitUrl]: ", ex); }
        }

        /// <summary>
        /// Works the same way as Edit_VisitUrl, but for the mobile URL column and _MobileVisitUrls.
        /// </summary>
        private void Edit_MobileVisitUrl(bool IsAuto = false)
        {
            try
            {
                if (!IsAuto)
                {
                    if (!EditCheck()) { return; }
                    var s = TextBox_MobileVisitUrl.Text;
                    if (_Item != null)
                    {
                        if (s.Equals((string)_Item.Value[KeywordEditor.MobileDestinationUrl])) { return; }
                    }
                    else
                    {
                        if (_Entity.MobileVisitUrl == null) { _Entity.MobileVisitUrl = ""; }
                        if (s.Equals(_Entity.MobileVisitUrl)) { return; }
                        _Entity.MobileVisitUrl = s;
                    }
                    Edit(KeywordEditor.MobileDestinationUrl, s, IsAuto: false);
                }
                else
                {
                    var model = GetExSelectedKey?.Invoke();
                    var aids = new List<long>();
                    foreach (var item in model.GetSelected)
                    {
                        aids.Add(item.accId);
                    }
                    if (aids.Count == 1 && _Entity != null)
                    {
                        _Entity.MobileVisitUrl = _MobileVisitUrls[aids[0]];
                    }
                    Edit(KeywordEditor.MobileDestinationUrl, "", IsAuto);
                }
            }
            catch (Exception ex) { log.Error("[KeywordEdit.Edit_MobileVisitUrl]: ", ex); }
        }

        private void Edit_Price()
        {
            try
            {
                if (!EditCheck()) { return; }
                // The text is converted with 0 as the fallback argument, so the placeholder or
                // other non-numeric text is compared and sent as that fallback.
                var s = MyConvert.ToDouble(TextBox_Price.Text, 0d);
                if (_Item != null)
                {
                    if (s == (double)_Item.Value[KeywordEditor.Price]) { return; }
                }
                else
                {
                    // In multi mode the entered price is kept in _Entity, so re-entering the same
                    // number does not trigger another update.
                    if (s == _Entity.Price) { return; }
                    _Entity.Price = s;
                }
                Edit(KeywordEditor.Price, s, IsAuto: false);
            }
            catch (Exception ex) { log.Error("[KeywordEdit.Edit_Price]: ", ex); }
        }

        #region 公共方法

        /// <summary>
        /// 元素编辑之前的检查
        /// </summary>
        public bool EditCheck()
        {
            // It returns false before Init has finished, while a load is pending, or when there
            // are no keys and multi mode is not forced. Any exception is also logged and turned
            // into false.
            try
            {
                if (!canRun) { return false; }
                if (!_IsLoad) { return false; }
                if (_EditKeys == null) { return false; }
                if ((_IsMuilty != true) && (_EditKeys.Count <= 0)) { return false; }
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Maps the selection's index ids to accounts in AppConfig.AccountList, matching each
        /// account's Aid parsed as a long, and drops ids that have no match. An empty selection
        /// gives an empty list, and an exception gives null.
        /// </summary>
        private List<QuaveNor.Ellanix.Account.AccItem> GetAuthAccFunc()
        {
            try
            {
                var model = GetExSelectedKey?.Invoke();
                var aids = new List<long>();
                foreach (var item in model.mIndexs)
                {
                    aids.Add(item.Index.ID);
                }
                if (aids.Count == 0) { return new List<QuaveNor.Ellanix.Account.AccItem>(); }
                var list = new List<AccItem>();
                foreach (var item in aids)
                {
                    // The Aid is parsed with 0 as the fallback, so an account whose Aid does not
                    // parse can only match an index id of 0.
                    var acc = AppConfig.AccountList.Find(a => MyConvert.ToLong(a.Aid, 0) == item);
                    if (acc != null)
                    {
                        list.Add(acc);
                    }
                }
                return list.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex) { log.Error("[KeywordEdit.GetAuthAccFunc]: ", ex); return null; }
        }

        /// <summary>
        /// Runs inside ProgressHelper.RunProgress. It stops with no work when the selection is
        /// null, or when it is empty and not an except-selection. Otherwise it updates every index
        /// in parallel through BKeyword.UpdataEditor. After a cancel or a null selection it returns
        /// before the tree and grid are touched.
        /// </summary>
        private void Edit(Column aColumn, object aValue, bool IsAuto = false)
        {
            try
            {
                string _lock = "";
                int _Count = 0;
                int? _MaxCount = GetSelectedCount?.Invoke();
                string _title = "处理进度";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(_title);
                GetExSelectedModel _Indexs = null;
                ConcurrentDictionary<long, List<long>> GroupIds = new ConcurrentDictionary<long, List<long>>();
                ConcurrentDictionary<long, List<long>> PlanIds = new ConcurrentDictionary<long, List<long>>();
                ProgressHelper.RunProgress(_Progress, _title, "正在验证", (cp) =>
                {
                    // Requires GetSelectedCount to be set and non-null, since .Value is read
                    // unconditionally.
                    cp.ReportProgress(0, _MaxCount.Value);
                    _Indexs = GetExSelectedKey?.Invoke();
                    if (_Indexs == null || (_Indexs.GetSelected.Count == 0 && !_Indexs.IsExceptSelected))
                    {
                        cp.ReportProgressCompleted();
                        return;
                    }
                    // Each iteration checks for cancellation first, so a cancel stops indexes that
                    // have not started yet.
                    Parallel.ForEach(_Indexs.mIndexs, (item) =>
                    {
                        if (_Progress.IsCancel) { return; }
                        var value = aValue;
                        // In automatic mode each index gets its own URL, keyed by the index id. A
                        // missing id leaves t null, so that index receives a null value.
                        if (IsAuto)
                        {
                            string t = "";
                            switch (aColumn.Name)
                            {
                                case "PcDestinationUrl":
                                    _VisitUrls.TryGetValue(item.Index.ID, out t);
                                    break;
                                case "MobileDestinationUrl":
                                    _MobileVisitUrls.TryGetValue(item.Index.ID, out t);
                                    break;
                            }
                            value = t;
                        }
                        List<long> GroupIdsOne = null, PlanIdsOnce = null;
                        // UpdataEditor hands back the group and plan ids it touched for this
                        // index, and these are bolded in the tree afterwards.
                        var mCount = BKeyword.UpdataEditor(item.Index.ID, aColumn, value, _Progress, _Indexs, out GroupIdsOne, out PlanIdsOnce);
                        lock (_lock)
                        {
                            _Count += mCount;
                        }
                        // A null list from UpdataEditor is stored as an empty list, so SetTreeFont
                        // always gets a list for every processed index.
                        GroupIds[item.Index.ID] = GroupIdsOne == null ? new List<long>() : GroupIdsOne;
                        PlanIds[item.Index.ID] = PlanIdsOnce == null ? new List<long>() : PlanIdsOnce;
                    });
                    if (_Progress.IsCancel) { return; }
                    cp.ReportProgressCompleted();
                }, null, 100);
                if (_Progress.IsCancel) { return; }
                if (_Indexs == null) { return; }
                // Runs after the progress dialog returns, and it bolds every group and plan that
                // the update touched.
                DeleteManager.SetTreeFont(ELocalMateriayType.Group, GroupIds, FontWeights.Bold);
                DeleteManager.SetTreeFont(ELocalMateriayType.Plan, PlanIds, FontWeights.Bold);

                RefreshGrid?.Invoke();
            }
            catch (Exception ex) { log.Error("[KeywordEdit.Edit]: ", ex); }
        }

        #endregion

        /// <summary>
        /// Clears _IsLoad at once, so edits are refused until the queued task has filled the
        /// controls again.
        /// </summary>
        public void LoadData(List<string> obj, bool? aIsMuilty)
        {
            _IsLoad = false;
            _IsMuilty = aIsMuilty;
            // The key list travels as the first element of the task's parameter array, and
            // TaskQueue_Test reads it back from there.
            mLIFOTaskTimer.AddTask(new TaskQueueState() { TaskParam = new object[] { obj } });
        }

        /// <summary>
        /// Returns at once for a cancelled or empty task. A null mode with no keys clears the form
        /// and both _Entity and _Item. More than one key, or a forced multi mode, switches to a
        /// fresh entity and the placeholder view. A single key loads its row through CheckTag.
        /// </summary>
        private void TaskQueue_Test(TaskQueueState a)
        {
            try
            {
                if (a == null || a.TaskCancel || a.TaskParam == null) { return; }
                var aModel = a.TaskParam[0] as List<string>;
                if (a.TaskCancel) { return; }
                _EditKeys.Clear();
                // This is the only branch that sets _IsLoad without taking keys, and it leaves the
                // form empty and the edit targets null.
                if ((_IsMuilty == null) && (aModel == null || aModel.Count == 0))
                {
                    lock (syncLockObj)
                    {
                        ClearText();
                        _Entity = null;
                        _Item = null;
                        _IsLoad = true;
                    }
                    return;
                }
                lock (syncLockObj)
                {
                    _EditKeys.AddRange(aModel);
                    if ((_IsMuilty == true) || (_EditKeys.Count > 1)) //如果是多选 或  _EditKeys大于1
                    {
                        _Entity = new MKeyword();
                        _Item = null;
                        CheckAll();
                    }
                    else
                    {
                        _Entity = null;
                        // A single key must split on '_' into exactly three parts. For example,
                        // "k_12_34" calls CheckTag(12, 34), and a non-numeric part becomes 0. A
                        // key of any other shape skips CheckTag.
                        var str = aModel[0].Split('_');
                        if (str != null && str.Length == 3)
                        {
                            CheckTag(MyConvert.ToLong(str[1], 0), MyConvert.ToLong(str[2], 0));
                        }
                    }
                    // Set inside the lock after the controls are filled, which opens EditCheck
                    // again.
                    _IsLoad = true;
                }
            }
            catch (Exception ex) { log.Error("[KeywordEdit.TaskQueue_Test]: ", ex); }
        }

        /// <summary>
        /// Stores the fetched row even when it has no value. With a value the controls are filled;
        /// without one they are cleared.
        /// </summary>
        private void CheckTag(long aId, long aPid)
        {
            try
            {
                var tmp = BKeyword.GetSelectedItem(aId, aPid);
                _Item = tmp;
                if (!tmp.HasValue)
                {
                    ClearText();
                }
                else
                {
                    AddText(tmp.Value);
                }
            }
            catch (Exception ex) { log.Error("[KeywordEdit.CheckTag]: ", ex); }
        }

        /// <summary>
        /// The error list is built before the UI update, and both updates run through InvokeHelper.
        /// </summary>
        private void AddText(DataReaderItem a)
        {
            try
            {
                ShowError(a);
                InvokeHelper.Invoke(() => { AddText_Invoke(a); });
            }
            catch (Exception ex) { log.Error("[KeywordEdit.AddText]: ", ex); }
        }

        private void AddText_Invoke(DataReaderItem a)
        {
            TextBox_Word.Watermark = "";
            TextBox_VisitUrl.Watermark = "";
            TextBox_MobileVisitUrl.Watermark = "";
            TextBox_Price.Watermark = "";
            // The word box is editable only when the row's Tag is 1.
            TextBox_Word.IsReadOnly = (int)a[KeywordEditor.Tag] != 1;
            TextBox_Word.Text = (string)a[KeywordEditor.Keyword];
            TextBox_VisitUrl.Text = (string)a[KeywordEditor.PcDestinationUrl];
            TextBox_MobileVisitUrl.Text = (string)a[KeywordEditor.MobileDestinationUrl];
            var price = (double)a[KeywordEditor.Price];
            // When PriceType is 1, the group-price checkbox is checked and the price box is
            // disabled and shows the placeholder. Otherwise the stored price is shown as text.
            if ((short)a[KeywordEditor.PriceType] == 1)
            {
                CheckBox_IsGroupPrice.IsChecked = true;
                TextBox_Price.Text = _空;
                TextBox_Price.IsEnabled = false;
            }
            else
            {
                CheckBox_IsGroupPrice.IsChecked = false;
                TextBox_Price.IsEnabled = true;
                TextBox_Price.Text = price.ToString();
            }
            var matchType = (int)a[KeywordEditor.MatchType];
            ComboBox_MatchType.SetSelectedByKey(new string[] { matchType.ToString() });
            var pause = (int)a[KeywordEditor.Pause];
            ComboBox_Pause.SetSelectedByKey(new string[] { pause.ToString() });
            // A status of 1000 is labelled 本地 without a lookup. Any other status is looked up
            // through StatusManager for the PC device, and "未知" is shown when nothing is found.
            if ((int)a[KeywordEditor.Status] == 1000)
            {
                Label_Status.Content = "本地";
                return;
            }
            StatusItem status = StatusManager.GetStatus(EPlatform.SogouSEM, EMaterialType.Keyword, (int)a[KeywordEditor.Status], EDevice.PC);
            Label_Status.Content = status?.Name ?? "未知";
        }

        /// <summary>
        /// With no row it sets an empty error list. Otherwise it adds a message for a non-zero
        /// RepeatTag and one for each error code in the row's LocalStatus JSON.
        /// </summary>
        private void ShowError(DataReaderItem? a)
        {
            try
            {
                if (!a.HasValue)
                {
                    InvokeHelper.Invoke(() => { this.Record_Error.ErrorSource = new List<string>(); });
                    return;
                }
                var b = a.Value;
                var errors = new List<string>();
                if ((int)b[KeywordEditor.RepeatTag] != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(EPlatform.Sogou, (long)b[KeywordEditor.RepeatTag]));
                }
                // A null or empty deserialized list adds no messages.
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)b[KeywordEditor.LocalStatus]);
                if (localStatus != null && localStatus.Count > 0)
                {
                    foreach (var t in localStatus)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(EPlatform.Sogou, t.ErrorCode));
                    }
                }
                InvokeHelper.Invoke(() => { this.Record_Error.ErrorSource = errors; });
            }
            catch (Exception ex) { log.Error("[KeywordEdit.ShowError]: ", ex); }
        }

        /// <summary>
        /// Resets the error list and then every control on the UI thread.
        /// </summary>
        private void ClearText()
        {
            try
            {
                ShowError(null);
                InvokeHelper.Invoke(ClearText_Invoke);
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private void ClearText_Invoke()
        {
            TextBox_Word.Text = "";
            TextBox_VisitUrl.Text = "";
            TextBox_MobileVisitUrl.Text = "";
            TextBox_Price.Text = "";
            CheckBox_IsGroupPrice.IsChecked = false;
            TextBox_Word.Watermark = "";
            TextBox_Price.Watermark = "";
            TextBox_VisitUrl.Watermark = "";
            TextBox_MobileVisitUrl.Watermark = "";
            ComboBox_MatchType.SelectedItem = null;
            ComboBox_Pause.SelectedItem = null;
            Label_Status.Content = "";
        }

        /// <summary>
        /// Prepares the multi-select view by dropping the single row and clearing the errors.
        /// </summary>
        private void CheckAll()
        {
            try
            {
                _Item = null;
                ShowError(null);
                InvokeHelper.Invoke(CheckAll_Invoke);
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Walks up the logical parents to the first focusable ancestor, or to null, and makes it
        /// the focused element of this control's focus scope.
        /// </summary>
        private void FocusDelegate()
        {
            FrameworkElement mTreeView = this.Parent as FrameworkElement;
            while (mTreeView != null && mTreeView?.Focusable == false)
            {
                mTreeView = mTreeView.Parent as FrameworkElement;
            }
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), mTreeView as IInputElement);
        }

        /// <summary>
        /// Unlike ClearText_Invoke, it re-enables the price box and puts the placeholder in the
        /// watermarks and the status label, which marks the values as mixed across the selection.
        /// </summary>
        private void CheckAll_Invoke()
        {
            TextBox_Word.Text = "";
            TextBox_VisitUrl.Text = "";
            TextBox_MobileVisitUrl.Text = "";
            TextBox_Price.Text = "";
            TextBox_Price.IsEnabled = true;
            CheckBox_IsGroupPrice.IsChecked = false;
            TextBox_Word.Watermark = _空;
            TextBox_Price.Watermark = _空;
            TextBox_VisitUrl.Watermark = _空;
            TextBox_MobileVisitUrl.Watermark = _空;
            ComboBox_MatchType.SelectedItem = null;
            ComboBox_Pause.SelectedItem = null;
            Label_Status.Content = _空;
        }
    }
}
