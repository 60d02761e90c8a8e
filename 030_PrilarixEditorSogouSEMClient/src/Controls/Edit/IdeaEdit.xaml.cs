/*
 * Edits the creative fields of whatever ideas the host grid has selected: the title, two
 * descriptions, the PC and mobile visit and display URLs, and the pause state. It also shows the
 * row's status label and its error list. The host assigns the delegates and calls LoadData;
 * TimerDo then runs from the LIFOTaskTimer, fills the fields from one row fetched by
 * BIdea.GetSelectedItem or blanks them with a multi-value watermark, and marks the control loaded.
 * Each text box commits on Enter or on losing focus: its handler skips unchanged text and passes
 * the column and value to UpdateEditor, which applies it to every entry of the selection's mIndexs
 * in parallel under a progress dialog, then bolds the touched tree nodes and refreshes the grid.
 * The four URL boxes can also push a per-ID URL map through ValueChanged, and UpdateEditor applies
 * that map item by item.
 */
using EPlatform = Prilarix.Common.EPlatform;
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.ExControl.AutoControls;
using QuaveNor.Ellanix.V4;
using Prilarix.Common.Extensions;
using EIdeaStatus = Prilarix.Editor.SogouSEM.Common.EIdeaStatus;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
    public partial class IdeaEdit : UserControl
    {
        /// <summary>
        /// Placeholder shown in every field when several ideas are selected, so an empty box reads
        /// as "differing values" rather than "empty".
        /// </summary>
        readonly string _Watermark = "<多值>";
        /// <summary>
        /// Supplies the current selection; every edit path and GetAccounts invoke it fresh rather
        /// than caching it.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;//选中的关键词
        /// <summary>
        /// Tri-state set by LoadData: true forces multi mode even for one key, and null lets an
        /// empty key list blank the form instead of taking the single-item path.
        /// </summary>
        private bool? _IsMuilty = false;//是否是多个素材,多个素材时以前的都生效
        /// <summary>
        /// Read by UpdateEditor as the progress maximum through .Value, so it must be assigned
        /// before any edit is committed.
        /// </summary>
        public Func<int> GetSelectedCount;
        public Action RefreshGrid;
        /// <summary>
        /// False from LoadData until TimerDo finishes, so EditCheck rejects edits made against
        /// half-loaded fields.
        /// </summary>
        private bool _IsLoadComplete;
        private bool _CanEdit;
        /// <summary>
        /// Keys of the selected items, rebuilt by each TimerDo run; EditCheck needs it non-empty
        /// unless multi mode is on.
        /// </summary>
        List<String> _SelecteKeyId = new List<String>();
        /// <summary>
        /// Set only in single mode; the edit handlers compare new text against this row's stored
        /// value, and a null here sends them to the _CurrentIdea branch instead.
        /// </summary>
        private DataReaderItem? _CurrentItem;//点选单条时的素材;
        /// <summary>
        /// In multi mode this holds the last value committed per field, starting as a fresh MIdea,
        /// so committing the same text twice (Enter, then LostFocus) starts only one batch update.
        /// </summary>
        MIdea _CurrentIdea;
        LIFOTaskTimer _Timer;//保存计时器
        /// <summary>
        /// Lock object held by TimerDo while it swaps the current item, idea and form contents.
        /// </summary>
        private object _Lock = MyGuid.NewGuid();

        /// <summary>
        /// Per-ID URL maps received from the URL boxes' ValueChanged events; UpdateEditor looks
        /// each item's ID up in the map matching the column being changed.
        /// </summary>
        Dictionary<long, string> PcVisitUrl = null;
        Dictionary<long, string> PcShowUrl = null;
        Dictionary<long, string> MoblieVisitUrl = null;
        Dictionary<long, string> MoblieshowUrl = null;
        public IdeaEdit()
        {
            // Init must run after InitializeComponent because it subscribes to the named XAML
            // controls.
            InitializeComponent();
            Init();
        }
        //初始化
        private void Init()
        {
            // Clicking the control's background moves focus to the nearest focusable ancestor,
            // which takes focus away from any text box and so fires its LostFocus commit; if no
            // ancestor is focusable, the walk ends at null and the focused element of the scope is
            // set to null.
            this.MouseLeftButtonDown += (a, b) =>
            {
                InvokeHelper.Invoke(() =>
                {
                    var parent = (FrameworkElement)this.Parent;
                    while (parent != null && !parent.Focusable)
                        parent = (FrameworkElement)parent.Parent;
                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parent);
                });
            };
            // Each field commits on LostFocus and again on Enter; the handler's own
            // unchanged-value check keeps the second trigger from repeating the update in multi
            // mode.
            this.TextBox_Title.LostFocus += (a, b) => { Title(); };
            // Keyboard.IsKeyDown reads the live keyboard state, not the event's key, so any
            // KeyDown that arrives while Enter is held also commits.
            this.TextBox_Title.KeyDown += (a, b) => { if (Keyboard.IsKeyDown(Key.Enter)) Title(); };

            this.TextBox_Desc1.LostFocus += (a, b) => { Desc1(); };
            this.TextBox_Desc1.KeyDown += (a, b) => { if (Keyboard.IsKeyDown(Key.Enter)) Desc1(); };
            this.TextBox_Desc2.LostFocus += (a, b) => { Desc2(); };
            this.TextBox_Desc2.KeyDown += (a, b) => { if (Keyboard.IsKeyDown(Key.Enter)) Desc2(); };

            this.TextBox_VisitUrl.LostFocus += (a, b) => { VisitUrl(); };
            this.TextBox_VisitUrl.KeyDown += (a, b) => { if (Keyboard.IsKeyDown(Key.Enter)) VisitUrl(); };
            this.TextBox_MobileVisitUrl.KeyDown += (a, b) => { if (Keyboard.IsKeyDown(Key.Enter)) MobileVisitUrl(); };
            this.TextBox_MobileVisitUrl.LostFocus += (a, b) => { MobileVisitUrl(); };

            this.TextBox_ShowUrl.LostFocus += (a, b) => { ShowUrl(); };
            this.TextBox_ShowUrl.KeyDown += (a, b) => { if (Keyboard.IsKeyDown(Key.Enter)) ShowUrl(); };
            this.TextBox_MobileShowUrl.LostFocus += (a, b) => { MobileShowUrl(); };
            this.TextBox_MobileShowUrl.KeyDown += (a, b) => { if (Keyboard.IsKeyDown(Key.Enter)) MobileShowUrl(); };

            TextBox_VisitUrl.GetDBKey += GetAccounts;
            // ValueChanged carries the text and a map from ID to new URL; an empty text or an
            // empty or null map is ignored, so an auto-change only runs when the box produced
            // values to apply.
            TextBox_VisitUrl.ValueChanged += (a, b) =>
            {
                try
                {
                    if (b == null || b.Count == 0 || string.IsNullOrEmpty(a)) return;
                    // The map must be stored before VisitUrl(true), because UpdateEditor reads
                    // PcVisitUrl inside its parallel loop.
                    PcVisitUrl = b;
                    VisitUrl(true);
                }
                catch (Exception err)
                {
                    LogHelper.Current.Error("PC访问URL自动修改错误", err);
                }
            };
            TextBox_VisitUrl.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_ShowUrl.GetDBKey += GetAccounts;
            // Same flow as the PC visit URL, storing PcShowUrl for ShowUrl(true).
            TextBox_ShowUrl.ValueChanged += (a, b) =>
            {
                try
                {
                    if (b == null || b.Count == 0 || string.IsNullOrEmpty(a)) return;
                    PcShowUrl = b;
                    ShowUrl(true);
                }
                catch (Exception err)
                {
                    LogHelper.Current.Error("PC显示URL自动修改错误", err);
                }
            };
            TextBox_ShowUrl.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_MobileVisitUrl.GetDBKey += GetAccounts;
            // Same flow, storing MoblieVisitUrl for MobileVisitUrl(true).
            TextBox_MobileVisitUrl.ValueChanged += (a, b) =>
            {
                try
                {
                    if (b == null || b.Count == 0 || string.IsNullOrEmpty(a)) return;
                    MoblieVisitUrl = b;
                    MobileVisitUrl(true);
                }
                catch (Exception err)
                {
                    LogHelper.Current.Error("移动访问URL自动修改错误", err);
                }
            };
            TextBox_MobileVisitUrl.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_MobileShowUrl.GetDBKey += GetAccounts;
            // Same flow, storing MoblieshowUrl for MobileShowUrl(true).
            TextBox_MobileShowUrl.ValueChanged += (a, b) =>
            {
                try
                {
                    if (b == null || b.Count == 0 || string.IsNullOrEmpty(a)) return;
                    MoblieshowUrl = b;
                    MobileShowUrl(true);
                }
                catch (Exception err)
                {
                    LogHelper.Current.Error("移动显示URL自动修改错误", err);
                }
            };
            TextBox_MobileShowUrl.GetDomains += DomainHelper.GetDomainByAcc;

            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // Commits the pause choice as soon as it is picked; in single mode, picking the key
            // the row already holds does nothing, while in multi mode every pick is sent to
            // UpdateEditor.
            ComboBox_Pause.Selected += (a) =>
            {
                try
                {
                    if (!EditCheck())
                        return;
                    var selectKey = ComboBox_Pause.GetSelectedKey();
                    if (_CurrentItem != null)
                        if (selectKey == (string)_CurrentItem.Value[IdeaEditor.Pause])
                            return;
                    UpdateEditor(IdeaEditor.Pause, selectKey, false);
                }
                catch (Exception err)
                {
                    LogHelper.Current.Error("print修改公共错误", err);
                }
            };

            // The timer runs TimerDo for each task queued by LoadData.
            _Timer = new LIFOTaskTimer(TimerDo);
            // _CanEdit is set here and nowhere else, so after Init only _IsLoadComplete and the
            // selection decide whether EditCheck passes.
            _CanEdit = true;
        }
        // 修改标题
        private void Title()
        {
            try
            {
                // EditCheck also protects the else branch: in the blank state the key list is
                // empty and _IsMuilty is not true, so the handler returns before touching the null
                // _CurrentIdea.
                if (!EditCheck())
                    return;
                string aText = TextBox_Title.Text;
                if (_CurrentItem != null)
                {
                    // Single mode compares against the loaded row, so the update only runs when
                    // the text differs from what the grid row holds.
                    if (aText.Equals((string)_CurrentItem.Value[IdeaEditor.Title]))
                        return;
                }
                else
                {
                    // A fresh MIdea may carry null, so it is turned into an empty string first;
                    // otherwise an empty box would never equal it and would start a batch update
                    // on the first blur.
                    if (_CurrentIdea.IdeaTitle == null)
                        _CurrentIdea.IdeaTitle = "";
                    if (aText.Equals(_CurrentIdea.IdeaTitle))
                        return;
                    // Recorded before the update runs so a repeated commit of the same text is
                    // skipped.
                    _CurrentIdea.IdeaTitle = aText;
                }
                // The literal text goes to every selected item; IsAuto false means UpdateEditor
                // does no per-ID lookup.
                UpdateEditor(IdeaEditor.Title, aText, false);
            }
            catch (Exception err)
            {
                LogHelper.Current.Error("修改标题错误", err);
            }
        }
        // 修改描述1
        private void Desc1()
        {
            try
            {
                if (!EditCheck())
                    return;
                string aText = TextBox_Desc1.Text;
                if (_CurrentItem != null)
                {
                    if (aText.Equals((string)_CurrentItem.Value[IdeaEditor.Description1]))
                        return;
                }
                else
                {
                    if (_CurrentIdea.Desc1 == null)
                        _CurrentIdea.Desc1 = "";
                    if (aText.Equals(_CurrentIdea.Desc1))
                        return;
                    _CurrentIdea.Desc1 = aText;
                }
                // Same flow as Title, using the Desc1 field and column.
                UpdateEditor(IdeaEditor.Description1, aText, false);
            }
            catch (Exception err)
            {
                LogHelper.Current.Error("修改描述1错误", err);
            }
        }
        // 修改描述2
        private void Desc2()
        {
            try
            {
                if (!EditCheck())
                    return;
                string aText = TextBox_Desc2.Text;
                if (_CurrentItem != null)
                {
                    if (aText.Equals((string)_CurrentItem.Value[IdeaEditor.Description2]))
                        return;
                }
                else
                {
                    if (_CurrentIdea.Desc2 == null)
                        _CurrentIdea.Desc2 = "";
                    if (aText.Equals(_CurrentIdea.Desc2))
                        return;
                    _CurrentIdea.Desc2 = aText;
                }
                // Same flow as Title, using the Desc2 field and column.
                UpdateEditor(IdeaEditor.Description2, aText, false);
            }
            catch (Exception err)
            {
                LogHelper.Current.Error("修改描述2错误", err);
            }
        }
        // 修改PC访问URL
        private void VisitUrl(bool IsAuto = false)
        {
            try
            {
                // Manual commits follow the same compare-then-update flow as Title; the auto
                // branch skips EditCheck and the compare and is driven by the map stored from
                // ValueChanged.
                if (!IsAuto)
                {
                    if (!EditCheck())
                        return;
                    string aText = TextBox_VisitUrl.Text;
                    if (_CurrentItem != null)
                    {
                        if (aText.Equals(_CurrentItem.Value[IdeaEditor.PcDestinationUrl].ToString()))
                            return;
                    }
                    else
                    {
                        if (_CurrentIdea.VisitUrl == null)
                            _CurrentIdea.VisitUrl = "";
                        if (aText.Equals(_CurrentIdea.VisitUrl))
                            return;
                        _CurrentIdea.VisitUrl = aText;
                    }
                    UpdateEditor(IdeaEditor.PcDestinationUrl, aText, false);
                }
                else
                {
                    // A null selection ends in the catch below, and no update runs.
                    var aItems = GetExSelectedKey?.Invoke();
                    List<long> accIds = new List<long>();
                    foreach (var item in aItems.GetSelected)
                        accIds.Add(item.accId);
                    // With exactly one selected account, the cached idea takes that account's URL
                    // so a later manual commit compares against it; the indexer throws for an
                    // account missing from the map, which lands in the catch and skips the update.
                    if (accIds.Count == 1 && _CurrentIdea != null)
                        _CurrentIdea.VisitUrl = PcVisitUrl[accIds[0]];
                    // The empty value is a placeholder; with IsAuto true UpdateEditor replaces it
                    // per item with that item's URL from PcVisitUrl.
                    UpdateEditor(IdeaEditor.PcDestinationUrl, "", IsAuto);
                }
            }
            catch (Exception err)
            {
                LogHelper.Current.Error("修改PC访问URL错误", err);
            }
        }
        // 修改移动访问URL
        private void MobileVisitUrl(bool IsAuto = false)
        {
            try
            {
                if (!IsAuto)
                {
                    if (!EditCheck())
                        return;
                    string aText = TextBox_MobileVisitUrl.Text;
                    if (_CurrentItem != null)
                    {
                        if (aText.Equals(_CurrentItem.Value[IdeaEditor.MobileDestinationUrl].ToString()))
                            return;
                    }
                    else
                    {
                        if (_CurrentIdea.MobileVisitUrl == null)
                            _CurrentIdea.MobileVisitUrl = "";
                        if (aText.Equals(_CurrentIdea.MobileVisitUrl))
                            return;
                        _CurrentIdea.MobileVisitUrl = aText;
                    }
                    // Same flow as VisitUrl, for the mobile visit URL column.
                    UpdateEditor(IdeaEditor.MobileDestinationUrl, aText, false);
                }
                else
                {
                    var aItems = GetExSelectedKey?.Invoke();
                    List<long> accIds = new List<long>();
                    foreach (var item in aItems.GetSelected)
                        accIds.Add(item.accId);
                    // Same single-account sync as VisitUrl, reading MoblieVisitUrl.
                    if (accIds.Count == 1 && _CurrentIdea != null)
                        _CurrentIdea.MobileVisitUrl = MoblieVisitUrl[accIds[0]];
                    UpdateEditor(IdeaEditor.MobileDestinationUrl, "", IsAuto);
                }
            }
            catch (Exception err)
            {
                LogHelper.Current.Error("修改移动访问URL错误", err);
            }
        }
        // 修改PC显示URL
        private void ShowUrl(bool IsAuto = false)
        {
            try
            {
                if (!IsAuto)
                {
                    if (!EditCheck())
                        return;
                    string aText = TextBox_ShowUrl.Text;
                    if (_CurrentItem != null)
                    {
                        if (aText.Equals(_CurrentItem.Value[IdeaEditor.PcDisplayUrl].ToString()))
                            return;
                    }
                    else
                    {
                        if (_CurrentIdea.ShowUrl == null)
                            _CurrentIdea.ShowUrl = "";
                        if (aText.Equals(_CurrentIdea.ShowUrl))
                            return;
                        _CurrentIdea.ShowUrl = aText;
                    }
                    // Same flow as VisitUrl, for the PC display URL column.
                    UpdateEditor(IdeaEditor.PcDisplayUrl, aText, false);
                }
                else
                {
                    var aItems = GetExSelectedKey?.Invoke();
                    List<long> accIds = new List<long>();
                    foreach (var item in aItems.GetSelected)
                        accIds.Add(item.accId);
                    // Same single-account sync as VisitUrl, reading PcShowUrl.
                    if (accIds.Count == 1 && _CurrentIdea != null)
                        _CurrentIdea.ShowUrl = PcShowUrl[accIds[0]];
                    UpdateEditor(IdeaEditor.PcDisplayUrl, "", IsAuto);
                }
            }
            catch (Exception err)
            {
                LogHelper.Current.Error("修改PC显示URL错误", err);
            }
        }
        // 修改移动显示URL
        private void MobileShowUrl(bool IsAuto = false)
        {
            try
            {
                if (!IsAuto)
                {
                    if (!EditCheck())
                        return;
                    string aText = TextBox_MobileShowUrl.Text;
                    if (_CurrentItem != null)
                    {
                        if (aText.Equals(_CurrentItem.Value[IdeaEditor.MobileDisplayUrl].ToString()))
                            return;
                    }
                    else
                    {
                        if (_CurrentIdea.MobileShowUrl == null)
                            _CurrentIdea.MobileShowUrl = "";
                        if (aText.Equals(_CurrentIdea.MobileShowUrl))
                            return;
                        _CurrentIdea.MobileShowUrl = aText;
                    }
                    // Same flow as VisitUrl, for the mobile display URL column.
                    UpdateEditor(IdeaEditor.MobileDisplayUrl, aText, false);
                }
                else
                {
                    var aItems = GetExSelectedKey?.Invoke();
                    List<long> accIds = new List<long>();
                    foreach (var item in aItems.GetSelected)
                        accIds.Add(item.accId);
                    // Same single-account sync as VisitUrl, reading MoblieshowUrl.
                    if (accIds.Count == 1 && _CurrentIdea != null)
                        _CurrentIdea.MobileShowUrl = MoblieshowUrl[accIds[0]];
                    UpdateEditor(IdeaEditor.MobileDisplayUrl, "", IsAuto);
                }
            }
            catch (Exception err)
            {
                LogHelper.Current.Error("修改移动显示URL错误", err);
            }
        }
        // 通用修改
        private void UpdateEditor(Column aColumn, object aValue, bool IsAuto = false)
        {
            try
            {
                // All collections and counters are local to this call, so two batch edits never
                // share results.
                ConcurrentDictionary<long, List<long>> _EditPid = new ConcurrentDictionary<long, List<long>>();
                // The lock is a string built for this call, so it only serializes the parallel
                // workers of this one batch.
                string _lock = "_lock_" + Guid.NewGuid();
                int _Count = 0;
                int? _MaxCount = GetSelectedCount?.Invoke();
                string title = "批量修改";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title);
                GetExSelectedModel _Indexs = null;
                // 启用加粗的色块
                ConcurrentDictionary<long, List<long>> GroupIds = new ConcurrentDictionary<long, List<long>>();
                ConcurrentDictionary<long, List<long>> PlanIds = new ConcurrentDictionary<long, List<long>>();
                // The callback takes the selection at the moment the progress dialog runs, not
                // when the field was committed.
                CustomProgress.ShowProcess(_Progress, title, "批量修改", (customprogress) =>
                   {
                       customprogress.ReportProgress(0, _MaxCount.Value);
                       _Indexs = GetExSelectedKey?.Invoke();
                       // With nothing selected and IsExceptSelected false there is nothing to
                       // change, so the progress ends at once and the later null check on _Indexs
                       // or the empty ID maps leave the tree and grid untouched.
                       if (_Indexs == null || (_Indexs.GetSelected.Count == 0 && !_Indexs.IsExceptSelected)) { customprogress.ReportEnd(); return; }
                       
                       // Items are updated concurrently, so the shared results go into
                       // ConcurrentDictionary instances and the count is summed under _lock.
                       Parallel.ForEach(_Indexs.mIndexs, item =>
                       {
                           // Cancelling stops items not yet started; items already passed to
                           // BIdea.UpdataEditor still complete.
                           if (_Progress.IsCancel) return;
                           List<long> OutGroupIds;
                           List<long> OutPlanIds;
                           object itemValue = aValue;
                           // In auto mode each item gets its own value: its ID is looked up in the
                           // map for the column, a missing ID yields null through TryGetValue, and
                           // a column not listed keeps the empty string.
                           if (IsAuto)
                           {
                               string val = "";
                               switch (aColumn.Name)
                               {
                                   case "PcDestinationUrl":
                                       PcVisitUrl.TryGetValue(item.Index.ID, out val);
                                       break;
                                   case "PcDisplayUrl":
                                       PcShowUrl.TryGetValue(item.Index.ID, out val);
                                       break;
                                   case "MobileDestinationUrl":
                                       MoblieVisitUrl.TryGetValue(item.Index.ID, out val);
                                       break;
                                   case "MobileDisplayUrl":
                                       MoblieshowUrl.TryGetValue(item.Index.ID, out val);
                                       break;
                               }
                               itemValue = val;
                           }
                           //行处理 主 方法
                           var c = BIdea.UpdataEditor(item.Index.ID, aColumn, itemValue, _Progress, _Indexs, out OutGroupIds, out OutPlanIds);
                           _EditPid[item.Index.ID] = OutPlanIds;
                           // Null out lists become empty lists so SetTreeFont always receives a
                           // list for each updated ID.
                           GroupIds[item.Index.ID] = OutGroupIds ?? new List<long>();
                           PlanIds[item.Index.ID] = OutPlanIds ?? new List<long>();
                           lock (_lock)
                           {
                               _Count += c;
                           }
                       });

                       if (_Progress.IsCancel) return;
                       customprogress.ReportEnd();
                   });
                // A cancelled run returns here, so the tree is not bolded and the grid is not
                // refreshed.
                if (_Progress.IsCancel) return;
                if (_Indexs == null) return;
                // Bolds the touched groups under the 素材 tree and the touched plans under the 关键词
                // tree, then lets the host reload the grid.
                DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.素材, GroupIds, FontWeights.Bold);
                DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.关键词, PlanIds, FontWeights.Bold);
                RefreshGrid?.Invoke();
            }
            catch (Exception err)
            {
                LogHelper.Current.Error("修改公共错误", err);
            }
        }
        public Boolean EditCheck()
        {
            try
            {
                // True only after loading has finished, editing is enabled, and there is either at
                // least one selected key or multi mode is on. Example: after LoadData with
                // _IsMuilty null and an empty list, the count is 0 and the flag is not true, so
                // every edit is rejected.
                return _IsLoadComplete == true && _CanEdit == true && _SelecteKeyId != null && (_SelecteKeyId.Count > 0 || _IsMuilty == true);
            }
            catch (Exception e)
            {
                LogHelper.Current.Error(e);
                return false;
            }
        }
        /// <summary>
        /// 获取关键词
        /// </summary>
        /// <returns></returns>
        private List<QuaveNor.Ellanix.Account.AccItem> GetAccounts()
        {
            try
            {
                // Each entry's Index.ID is treated as an account ID and matched against
                // AppConfig.AccountList by the numeric value of Aid, with 0 used when Aid does not
                // parse.
                var aItems = GetExSelectedKey?.Invoke();
                List<long> Accounts = new List<long>();
                foreach (var item in aItems.mIndexs)
                {
                    Accounts.Add(item.Index.ID);
                }
                // No selected entries gives an empty list, while an exception (for example a null
                // selection) returns null.
                if (Accounts.Count == 0)
                    return new List<QuaveNor.Ellanix.Account.AccItem>();
                List<AccItem> a = new List<AccItem>();
                foreach (var accId in Accounts)
                {
                    // IDs with no matching account are dropped, and a repeated ID adds the same
                    // account twice.
                    var item = AppConfig.AccountList.Find(aa => Prilarix.Common.MyConvert.ToLong(aa.Aid, 0) == accId);
                    if (item != null)
                        a.Add(item);
                }
                // Copies the matches into a list of the declared return type.
                return a.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception err)
            {
                LogHelper.Current.Error(err);
                return null;
            }
        }
        /// <summary>
        /// 给部分素材赋值
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="aIsMuilty"></param>
        public void LoadData(List<string> obj, bool? aIsMuilty)
        {
            // Blocks edits until TimerDo has loaded the new selection, so a commit made during the
            // switch cannot be applied to the new items using old text.
            _IsLoadComplete = false;
            _IsMuilty = aIsMuilty;
            // The key list travels as the task's first parameter, and TimerDo reads it back from
            // TaskParam[0].
            _Timer.AddTask(new TaskQueueState() { TaskParam = new object[] { obj } });
        }
        // 加载素材
        private void TimerDo(TaskQueueState state)
        {
            try
            {
                // The cancel flag is checked before and after unpacking, so a task cancelled at
                // either point leaves the form as it was.
                if (state == null || state.TaskCancel) return;
                if (state.TaskParam == null) return;
                var obj = state.TaskParam[0] as List<string>;
                if (state.TaskCancel) return;
                // The old keys are cleared before taking the lock, and the new ones are added
                // inside it.
                _SelecteKeyId.Clear();
                lock (_Lock)
                {
                    // Only when the caller passed null does an empty list blank the form; with
                    // true or false the list goes on to the branches below.
                    if (_IsMuilty == null)
                    {
                        if (obj == null || obj.Count == 0)
                        {
                            ShowDataNull();//显示空白
                            _CurrentIdea = null;
                            _CurrentItem = null;
                            _IsLoadComplete = true;
                            return;
                        }
                    }
                    _SelecteKeyId.AddRange(obj);
                    // Several keys, or a forced multi flag, switch to multi mode: a fresh MIdea
                    // becomes the baseline for the duplicate checks, and the fields show the
                    // watermark.
                    if (_IsMuilty == true || _SelecteKeyId.Count > 1)
                    {
                        _CurrentIdea = new MIdea();
                        Set_Muilty_Ideas();//显示空白
                    }
                    else
                    {
                        _CurrentIdea = null;
                        // A single key must split on '_' into exactly three parts; the second and
                        // third parse as adgroup and keyword IDs, with 0 on failure. For "a_12_34"
                        // this loads adgroup 12, keyword 34. Any other shape loads nothing and
                        // leaves the fields and _CurrentItem from the previous load.
                        string[] arry = obj[0].Split('_');
                        if (arry != null && arry.Length == 3)
                            ShowDataBySelectedKey(Prilarix.Common.MyConvert.ToLong(arry[1], 0), Prilarix.Common.MyConvert.ToLong(arry[2], 0));
                    }
                    // Set inside the lock after the fields are filled, so EditCheck only passes
                    // once the form matches the selection.
                    _IsLoadComplete = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Current.Error(e);
            }
        }

        /// <summary>
        /// 根据keywordid加载素材明细
        /// </summary>
        /// <param name="adgroupId"></param>
        /// <param name="KeywordId"></param>
        private void ShowDataBySelectedKey(long adgroupId, long KeywordId)
        {
            try
            {
                var seledItem = BIdea.GetSelectedItem(adgroupId, KeywordId);
                // Stored before the null check so a missing row also clears the previous item.
                _CurrentItem = seledItem;
                if (seledItem == null)
                {
                    ShowDataNull();
                    return;
                }
                ShowDataForSelectOne(seledItem.Value);
            }
            catch (Exception err)
            {
                LogHelper.Current.Error(err);
            }
        }
        /// <summary>
        /// 加载DataSource
        /// </summary>
        private void ShowDataForSelectOne(DataReaderItem item)
        {
            try
            {
                // Fills the error list first, then writes the row's values into the fields.
                InitSource(item);
                InvokeHelper.Invoke(() =>
                {
                    // Clears any multi-value watermark left by a previous multi selection.
                    TextBox_Title.Watermark = "";
                    TextBox_Desc1.Watermark = "";
                    TextBox_Desc2.Watermark = "";
                    TextBox_ShowUrl.Watermark = "";
                    TextBox_MobileShowUrl.Watermark = "";
                    TextBox_VisitUrl.Watermark = "";
                    TextBox_MobileVisitUrl.Watermark = "";

                    this.TextBox_Title.Text = (string)item[IdeaEditor.Title];
                    this.TextBox_Desc1.Text = (string)item[IdeaEditor.Description1];
                    this.TextBox_Desc2.Text = (string)item[IdeaEditor.Description2];
                    this.TextBox_VisitUrl.Text = (string)item[IdeaEditor.PcDestinationUrl];
                    this.TextBox_MobileVisitUrl.Text = (string)item[IdeaEditor.MobileDestinationUrl];
                    this.TextBox_ShowUrl.Text = (string)item[IdeaEditor.PcDisplayUrl];
                    this.TextBox_MobileShowUrl.Text = (string)item[IdeaEditor.MobileDisplayUrl];

                    var aPauseId = (int)item[IdeaEditor.Pause];
                    var aPauseStr = aPauseId.ToString();
                    ComboBox_Pause.SetSelectedByKey(aPauseStr);

                    // A status of 1000 is shown as 删除; any other status is converted to
                    // EIdeaStatus and shown through its attached text.
                    if ((int)item[IdeaEditor.Status] == 1000)
                        Label_Status.Content = "删除";
                    else
                    {
                        var aStatusStr = ((EIdeaStatus)Prilarix.Common.MyConvert.ToInt((string)item[IdeaEditor.Status], 0)).GetAttachBinderData();
                        Label_Status.Content = aStatusStr;
                    }
                });
            }
            catch (Exception err)
            {
                LogHelper.Current.Error(err);
            }
        }
        /// <summary>
        ///  加载异常
        /// </summary>
        private void ShowDataNull()
        {
            try
            {
                // Clears the error list and every field, with no watermark, for an empty or
                // missing selection.
                InitSource(null);
                InvokeHelper.Invoke(() =>
                {
                    this.TextBox_Title.Text = "";
                    this.TextBox_Desc1.Text = "";
                    this.TextBox_Desc2.Text = "";
                    this.TextBox_VisitUrl.Text = "";
                    this.TextBox_MobileVisitUrl.Text = "";
                    this.TextBox_ShowUrl.Text = "";
                    this.TextBox_MobileShowUrl.Text = "";

                    this.TextBox_Title.Watermark = "";
                    this.TextBox_Desc1.Watermark = "";
                    this.TextBox_Desc2.Watermark = "";
                    this.TextBox_VisitUrl.Watermark = "";
                    this.TextBox_MobileVisitUrl.Watermark = "";
                    this.TextBox_ShowUrl.Watermark = "";
                    this.TextBox_MobileShowUrl.Watermark = "";

                    this.ComboBox_Pause.SelectedItem = null;
                    this.Label_Status.Content = "";
                });
            }
            catch (Exception err)
            {
                LogHelper.Current.Error(err);
            }
        }

        /// <summary>
        /// 加载默认值
        /// </summary>
        private void Set_Muilty_Ideas()
        {
            try
            {
                // Clearing the item sends the edit handlers to the _CurrentIdea comparison used in
                // multi mode.
                _CurrentItem = null;
                InitSource(null);
                InvokeHelper.Invoke(() =>
                {
                    this.TextBox_Title.Text = "";
                    this.TextBox_Desc1.Text = "";
                    this.TextBox_Desc2.Text = "";
                    this.TextBox_VisitUrl.Text = "";
                    this.TextBox_MobileVisitUrl.Text = "";
                    this.TextBox_ShowUrl.Text = "";
                    this.TextBox_MobileShowUrl.Text = "";

                    // Empty text with the watermark signals that the selected ideas may differ in
                    // this field.
                    this.TextBox_Title.Watermark = _Watermark;
                    this.TextBox_Desc1.Watermark = _Watermark;
                    this.TextBox_Desc2.Watermark = _Watermark;
                    this.TextBox_VisitUrl.Watermark = _Watermark;
                    this.TextBox_MobileVisitUrl.Watermark = _Watermark;
                    this.TextBox_ShowUrl.Watermark = _Watermark;
                    this.TextBox_MobileShowUrl.Watermark = _Watermark;

                    this.ComboBox_Pause.SelectedItem = null;
                    this.Label_Status.Content = _Watermark;
                });
            }
            catch (Exception err)
            {
                LogHelper.Current.Error(err);
            }
        }
        // 加载素材
        private void InitSource(DataReaderItem? _Item)
        {
            try
            {
                // A null item clears the error list.
                if (_Item == null)
                {
                    InvokeHelper.Invoke(() => { Record_Error.ErrorSource = new List<string>(); });
                    return;
                }
                var Item = _Item.Value;
                var Errors = new List<string>();
                // A non-zero repeat tag is converted into an error message, and each entry of the
                // LocalStatus JSON adds one message for its ErrorCode; an empty or null list adds
                // none.
                if ((int)Item[IdeaEditor.RepeatTag] != 0)
                    Errors.Add(ErrorManager.GetErrorMessage(EPlatform.小鹿, (long)Item[IdeaEditor.RepeatTag], ""));
                List<LocalStatusModel> aLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)Item[IdeaEditor.LocalStatus]);
                if (aLocalStatus != null && aLocalStatus.Count > 0)
                {
                    foreach (var LocalStatus1 in aLocalStatus)
                    {
                        Errors.Add(ErrorManager.GetErrorMessage(EPlatform.小鹿, LocalStatus1.ErrorCode, ""));
                    }
                }
                // The complete list replaces the previous one in a single assignment.
                InvokeHelper.Invoke(() => { Record_Error.ErrorSource = Errors; });
            }
            catch (Exception err)
            {
                LogHelper.Current.Error(err);
            }
        }
    }
}
