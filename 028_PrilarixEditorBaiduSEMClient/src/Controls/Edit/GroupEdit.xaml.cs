/*
 * Edits ad-group properties in a WPF panel for one or many selected groups. A host assigns the
 * delegate fields and calls LoadData with selection keys. The key list is queued on a
 * LIFOTaskTimer, and LoadDataCallBack either fills the controls from one group read through BGroup
 * or switches to a multi-selection view. Each control handler first asks EditCheck whether editing
 * is allowed, skips values equal to the loaded group's, and then passes a column and value to an
 * EditBatchMethod overload. That overload applies the value to every selected group or account in
 * parallel under a progress dialog and then asks the host to refresh. The dataItem, selectedIds
 * and Loaded fields are the state that ties loading to editing.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Helper;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    /// <summary>
    /// 组修改
    /// </summary>
    public partial class GroupEdit : UserControl
    {
        /// <summary>
        /// Watermark and label text shown in every field while more than one group is selected;
        /// ShowMulity applies it.
        /// </summary>
        private readonly string noselected = "请选择组编辑任务";
        /// <summary>
        /// Invoked after a batch edit finishes without cancellation, so the host can reload its
        /// grid.
        /// </summary>
        public Action RefreshGrid;
        public System.Func<List<SelectedIndex<long>>> GetSelectedKey;
        /// <summary>
        /// Supplies the selected group indexes; EditBatchMethod iterates its mIndexs and passes the
        /// whole model on to each BGroup call.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;
        public Func<List<SelectedIndex<long>>> GetSelectedKeypraent;
        /// <summary>
        /// Gives the selection size, used as the progress total and, in the object overload, to
        /// decide whether empty values are rejected.
        /// </summary>
        public Func<int> GetSelectedCount;
        /// <summary>
        /// False from LoadData until LoadDataCallBack finishes, so EditCheck refuses edits while
        /// the controls may still show a previous selection.
        /// </summary>
        private bool Loaded = false;
        /// <summary>
        /// True until Init completes; EditCheck refuses edits while it is set, so handlers raised
        /// during construction change nothing.
        /// </summary>
        private bool onLoad = true;

        List<long> listPermissionCids = new List<long>();//无权限账户id集合

        /// <summary>
        /// The single loaded group, or null when nothing or several groups are selected; handlers
        /// compare against it to skip unchanged values, and when it is null they always submit.
        /// </summary>
        DataReaderItem? dataItem = null;

        /// <summary>
        /// Runs LoadDataCallBack for each task that LoadData queues.
        /// </summary>
        private LIFOTaskTimer timer = null;

        /// <summary>
        /// Selection keys from the latest load; each key is split on '_', and its second part is
        /// read as the account id and its third as the group id.
        /// </summary>
        private List<string> selectedIds = new List<string>();
        /// <summary>
        /// Guards the updates to selectedIds, dataItem and Loaded made in LoadDataCallBack.
        /// </summary>
        private object lockobj = MyGuid.NewGuid();

        private MNegativeWords negativeWordsModel;
        /// <summary>
        /// Supplies the accounts that the dictionary overload of EditBatchMethod iterates, read
        /// through GetDBKey2.
        /// </summary>
        public Func<List<AccItem>> getSelectAccount;
        private string negativeWordsText;
        private MNegativeWords negativeWordsData = new MNegativeWords();
        public Func<List<GroupItem>> GetSelectedList;

        public GroupEdit()
        {
            InitializeComponent();

            this.Init();
        }

        private void Init()
        {
            // Clicking the panel background moves focus away from the text boxes, which raises
            // their LostFocus handlers and so commits any pending edit.
            this.MouseLeftButtonDown += this.Control_MouseLeftButtonDown;

            // 开关推广图片
            this.JwButtonSwitch_Image.Click += this.JwButtonSwitch_Image_Click;

            //组名称
            this.TextBox_Name.LostFocus += this.TextBox_Name_LostFocus;
            // Enter in the name box commits through the same path as losing focus; the two URL
            // boxes below are wired the same way.
            this.TextBox_Name.KeyDown += this.TextBox_Name_KeyDown;
            //出价（%）
            this.TextBox_Price.LostFocus += this.TextBox_Price_LostFocus;

            // visit参数
            this.TextBox_PcParam.LostFocus += this.TextBox_PcParam_LostFocus;

            // mt参数
            this.TextBox_MobileParam.LostFocus += this.TextBox_MobileParam_LostFocus;
            this.TextBox_LastVisitUrl.LostFocus += this.TextBox_LastVisitUrl_LostFocus;
            this.TextBox_LastVisitUrl.KeyDown += this.TextBox_LastVisitUrl_KeyDown;

            // The URL boxes get their account data and domain lists from these providers, and
            // ValueChanged delivers per-account URLs that go to the dictionary overload of
            // EditBatchMethod.
            this.TextBox_LastVisitUrl.GetDBKey += this.GetDBKey2Items;
            this.TextBox_LastVisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_LastVisitUrl.ValueChanged += this.OnUrlChanged_LastVisitUrl;


            this.TextBox_MobileLastVisitUrl.LostFocus += this.TextBox_MobileLastVisitUrl_LostFocus;
            this.TextBox_MobileLastVisitUrl.KeyDown += this.TextBox_MobileLastVisitUrl_KeyDown;
            this.TextBox_MobileLastVisitUrl.GetDBKey += GetDBKey2Items;
            this.TextBox_MobileLastVisitUrl.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_MobileLastVisitUrl.ValueChanged += OnUrlChanged_MobileLastVisitUrl;

            this.Button_NegativeWord.Content = "修改否定关键词";
            this.Button_NegativeWord.Click += this.NegativeWord_Click;

            this.timer = new LIFOTaskTimer(this.LoadDataCallBack);

            // The pause list is filled before Selected is subscribed, so any selection raised
            // while filling reaches no handler.
            this.ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            this.ComboBox_Pause.Selected += this.ComboBox_Pause_Selected;

            // From here EditCheck can pass, once a load has also completed.
            this.onLoad = false;
        }


        private void JwButtonSwitch_Image_Click(object sender, RoutedEventArgs e)
        {
            // Checked maps to 0 and unchecked to 1, matching SetInfo, which checks the switch when
            // SegmentRecommendStatus is 0. Unlike the other handlers it neither calls EditCheck
            // nor compares with dataItem, so every click submits.
            var status = this.JwButtonSwitch_Image.IsChecked == true ? 0 : 1;
            this.EditBatchMethod(GroupEditor.SegmentRecommendStatus, status);
        }

        private void TextBox_LastVisitUrl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Checks the current keyboard state for Return; for other keys the handler returns
                // without committing.
                if (!Keyboard.IsKeyDown(Key.Return))
                {
                    return;
                }
                // The LostFocus handler ignores sender and args, so passing null is enough to
                // reuse its compare-and-save logic.
                this.TextBox_LastVisitUrl_LostFocus(null, null);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.TextBox_LastVisitUrl_KeyDown出现异常").Error(ex);
            }
        }

        private void TextBox_MobileLastVisitUrl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!Keyboard.IsKeyDown(Key.Return))
                {
                    return;
                }
                this.TextBox_MobileLastVisitUrl_LostFocus(null, null);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.TextBox_MobileLastVisitUrl_KeyDown出现异常").Error(ex);
            }
        }


        /// <summary>
        /// 组件名称输入框回车保存编辑
        /// </summary>
        private void TextBox_Name_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!Keyboard.IsKeyDown(Key.Return))
                {
                    return;
                }
                this.TextBox_Name_LostFocus(null, null);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.TextBox_Name_KeyDown出现异常").Error(ex);
            }
        }

        private void TextBox_MobileParam_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }
                var value = this.TextBox_MobileParam.Text;
                // With one group loaded, an unchanged value is dropped; with several selected
                // there is nothing to compare, and the value always goes to EditBatchMethod.
                if (this.dataItem.HasValue)
                {
                    if (value == (string)this.dataItem.Value[GroupEditor.MobileTrackParam])
                    {
                        return;
                    }
                }
                this.EditBatchMethod(GroupEditor.MobileTrackParam, value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEditor.TextBox_MobileParam_LostFocus出现异常").Error(ex);
            }
        }

        private void TextBox_PcParam_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }
                var value = this.TextBox_PcParam.Text;
                if (this.dataItem.HasValue)
                {
                    if (value == (string)this.dataItem.Value[GroupEditor.PcTrackParam])
                    {
                        return;
                    }
                }
                this.EditBatchMethod(GroupEditor.PcTrackParam, value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("组修改PC参数出现异常").Error(ex);
            }
        }

        private void OnUrlChanged_MobileLastVisitUrl(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                // Nothing is submitted unless the control reports a URL text and at least one
                // account-to-URL entry.
                if (arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1))
                {
                    return;
                }

                var name = ControlHelper.GetName(arg1);

                // Passing a Dictionary<long, string> binds to the public overload, which writes
                // each account's own URL instead of one value for all groups.
                this.EditBatchMethod(GroupEditor.MobileFinalUrl, arg2);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEditor.OnUrlChanged_MobileLastVisitUrl出现异常").Error(ex);
            }
        }
        private void TextBox_MobileLastVisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }
                var value = this.TextBox_MobileLastVisitUrl.Text;
                if (this.dataItem.HasValue)
                {
                    // string.Equals here is ordinal and case-sensitive, so a URL that differs from
                    // the stored one only in letter case is still sent.
                    if (value.Equals((string)this.dataItem.Value[GroupEditor.MobileFinalUrl]))
                    {
                        return;
                    }
                }
                this.EditBatchMethod(GroupEditor.MobileFinalUrl, value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.TextBox_MobileLastVisitUrl_LostFocus出现异常").Error(ex);
            }
        }
        private void OnUrlChanged_LastVisitUrl(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1))
                {
                    return;
                }

                var name = ControlHelper.GetName(arg1);

                // Per-account PC URLs, handled the same way as the mobile ones above.
                this.EditBatchMethod(GroupEditor.PcFinalUrl, arg2);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEditor.OnUrlChanged_LastVisitUrl出现异常").Error(ex);
            }
        }
        private void TextBox_LastVisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }
                var value = this.TextBox_LastVisitUrl.Text;
                if (this.dataItem.HasValue)
                {
                    if (value.Equals((string)this.dataItem.Value[GroupEditor.PcFinalUrl]))
                    {
                        return;
                    }
                }
                this.EditBatchMethod(GroupEditor.PcFinalUrl, value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.TextBox_LastVisitUrl_LostFocus出现异常").Error(ex);
            }
        }

        /// <summary>
        /// 暂停状态（true暂停，false启动）
        /// </summary>
        private void ComboBox_Pause_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }
                // The key is a string, so the stored int is turned into text for the comparison; a
                // stored 1 matches the key "1".
                var value = this.ComboBox_Pause.GetSelectedKey();

                if (this.dataItem.HasValue)
                {
                    if (value == ((int)this.dataItem.Value[GroupEditor.Pause]).ToString())
                    {
                        return;
                    }
                }
                this.EditBatchMethod(GroupEditor.Pause, value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.Select_Status_OnSelectionChanged").Error(ex);
            }
        }

        /// <summary>
        ///  否定关键词
        /// </summary>
        private void NegativeWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }
                ModuleNegativeNew pop = new ModuleNegativeNew();
                MNegativeWords item = new MNegativeWords();

                GetExSelectedModel selectItem = this.GetExSelectedKey?.Invoke();
                long mailID = -1;
                // A real ID is passed to SetShow only for a one-item selection; otherwise it stays
                // -1.
                if (selectItem.mIndexs.Count == 1)
                {
                    mailID = selectItem.mIndexs[0].Index.ID;
                }

                // With one loaded group, the dialog is seeded from its two JSON word lists; for
                // several groups, the selection model is handed over instead.
                if (this.dataItem.HasValue)
                {
                    string str_data = (string)this.dataItem.Value[GroupEditor.NegativeWords];
                    string str_data2 = (string)this.dataItem.Value[GroupEditor.ExactNegativeWords];
                    item.NegativeWords.NegativeWords = MyJson.Deserialize<List<string>>(str_data);
                    item.ExactNegativeWords.NegativeWords = MyJson.Deserialize<List<string>>(str_data2);
                    pop.SetValue(item);
                }
                else
                {
                    pop.SetMuiltyValue(selectItem, false);
                }

                pop.SetShow(this.GetSelectedCount.Invoke(), "否词设置", mailID);
                var dialog = ShellWindow.PopupShowDialog("否词设置", pop, Window.GetWindow(this));
                // Changes are applied only when PopupShowDialog returns true.
                if (dialog)
                {
                    var strNewValue = pop.Result.Data; // pop.Result.Data = "";是清空否定关键词
                    // A null Data is refused before it reaches EditBatchMethod, where
                    // aValue.ToString() would throw on null.
                    if (strNewValue == null)
                    {
                        Msg.Info("指令有误，清空否词需要明确指定。");
                        return;
                    }

                    // The column name routes this call to BGroup.EditNegativeWords inside
                    // EditBatchMethod.
                    this.EditBatchMethod(GroupEditor.NegativeWords, pop.Result.Data);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.NegativeWord_Click出现异常").Error(ex);
            }
        }

        /// <summary>
        /// 暂停状态（false暂停，true启动）
        /// </summary>
        private void Select_Status_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }

                // Typed variant of the pause handler: the int key is compared directly with the
                // stored Pause value.
                var value = this.ComboBox_Pause.GetSelectedKey<int>();

                if (this.dataItem.HasValue)
                {
                    if (value == (int)this.dataItem.Value[GroupEditor.Pause])
                    {
                        return;
                    }
                }
                this.EditBatchMethod(GroupEditor.Pause, value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.Select_Status_OnSelectionChanged").Error(ex);
            }
        }

        private void TextBox_Name_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }
                var value = this.TextBox_Name.Text;
                if (this.dataItem.HasValue)
                {
                    if (value.Equals((string)this.dataItem.Value[GroupEditor.GroupName]))
                    {
                        return;
                    }
                }
                this.EditBatchMethod(GroupEditor.GroupName, value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.TextBox_Name_LostFocus出现异常").Error(ex);
            }
        }

        private void TextBox_Price_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.EditCheck())
                {
                    return;
                }
                var value = this.TextBox_Price.Text;
                if (this.dataItem.HasValue)
                {
                    // The stored price is formatted with two decimals before comparing, so for a
                    // stored 1.5 the text "1.50" counts as unchanged while "1.5" is submitted;
                    // formatting follows the current culture.
                    if (value.Equals(((double)this.dataItem.Value[GroupEditor.MaxPrice]).ToString("0.00")))
                    {
                        return;
                    }
                }
                this.EditBatchMethod(GroupEditor.MaxPrice, value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.TextBox_Price_LostFocus出现异常").Error(ex);
            }
        }

        private void Select_State_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }


        private void Control_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // Walks up the parents until it finds a focusable element; if none is found,
                    // aparent ends as null and the focus scope loses its focused element.
                    var aparent = (FrameworkElement)this.Parent;
                    while (aparent != null && aparent != null && aparent.Focusable == false)
                    {
                        aparent = (FrameworkElement)aparent.Parent;
                    }
                    // Setting the scope's focused element moves logical focus, which raises
                    // LostFocus on a text box being edited.
                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), aparent);
                });
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit_Control.MouseLeftButtonDown").Error(ex);
            }
        }

        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        private List<AccItem> GetDBKey2()
        {
            try
            {
                // Returns null when no provider is assigned or when it throws.
                return this.getSelectAccount?.Invoke();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GetDBKey2出现异常").Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 判断是否允许编辑
        /// </summary>
        /// <returns></returns>
        public bool EditCheck()
        {
            try
            {
                // Editing needs a completed load, a finished Init and a non-empty selection; after
                // an empty selection Loaded is true but selectedIds is empty, so edits stay
                // blocked.
                if (this.Loaded && this.onLoad == false && this.selectedIds != null && this.selectedIds.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.EditCheck出现异常").Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        private void EditBatchMethod(Prilarix.Data.V3.Column aColumn, object aValue)
        {
            try
            {
                // A fresh string per call serves as the lock object for mater and _Count, which
                // the parallel workers share.
                string _lock = Guid.NewGuid().GetHashCode().ToString();
                int _Count = 0;

                int? _MaxCount = this.GetSelectedCount?.Invoke();
                // 校验
                if (_MaxCount > 1)
                {
                    if (string.IsNullOrEmpty(aValue.ToString()))
                    {
                        return;
                    }
                }

                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress("修改中...");

                Dictionary<long, List<long>> mater = new Dictionary<long, List<long>>();

                GetExSelectedModel _Indexs = null;

                CustomProgress.Run(_Progress, "修改中...", "修改开始...", (customprogress) =>
                {
                    // The progress total is the selection size; GetSelectedCount must be assigned,
                    // because its Value is read here.
                    customprogress.ReportProgress(0, _MaxCount.Value);

                    // The selection is read inside the progress run; if it is null, nothing is
                    // edited and the check after the run returns before any refresh.
                    _Indexs = this.GetExSelectedKey?.Invoke();
                    if (_Indexs == null)
                    {
                        return;
                    }
                    // Each selected group is edited on its own worker; the cancel flag is checked
                    // before each one starts, so groups already running still finish.
                    Parallel.ForEach(_Indexs.mIndexs, (item) =>
                    {
                        List<long> idMaterialsItem = new List<long>();
                        List<long> idMaterialsItem2 = new List<long>();

                        if (_Progress.IsCancel)
                        {
                            return;
                        }

                        try
                        {
                            int res = 0;
                            // The column name picks the BGroup routine: price ratio and negative
                            // words have their own, and every other column goes to UpdataEditor;
                            // each routine returns a count and the material IDs it touched.
                            switch (aColumn.Name)
                            {
                                case nameof(GroupEditor.PriceRatio):
                                    res = BGroup.EditRatio(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out var ratioIds, out var ratioIds2);
                                    idMaterialsItem.AddRange(ratioIds);
                                    idMaterialsItem2.AddRange(ratioIds2);
                                    break;
                                case nameof(GroupEditor.NegativeWords):
                                    res = BGroup.EditNegativeWords(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out var negativeIds, out var negativeIds2);
                                    idMaterialsItem.AddRange(negativeIds);
                                    idMaterialsItem2.AddRange(negativeIds2);
                                    break;
                                default:
                                    res = BGroup.UpdataEditor(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out var editorIds);
                                    idMaterialsItem.AddRange(editorIds);
                                    break;
                            }

                            // Material IDs are stored per group ID with duplicates removed; if a
                            // BGroup call throws, this block is skipped and that group gets no
                            // entry.
                            lock (_lock)
                            {
                                if (!mater.ContainsKey(item.Index.ID))
                                    mater[item.Index.ID] = new List<long>();
                                mater[item.Index.ID] = idMaterialsItem.Distinct().ToList();//修改order
                            }

                            lock (_lock)
                            {
                                _Count += res;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogManager.GetLogger("EditBatchMethod").Error($"{aColumn.Name}修改", ex);
                        }
                    });

                    // After cancellation ReportFinish is not called, and the method returns before
                    // refreshing.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportFinish();

                });

                if (_Progress.IsCancel || _Indexs == null)
                {
                    return;
                }

                this.RefreshGrid?.Invoke();

                // Tells the command manager which materials under each edited group changed, keyed
                // by group ID.
                CommandManager.DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.组, mater);//组修改改动影响素材
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.EditBatchMethod出现异常").Error(ex);
            }
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        public void EditBatchMethod(Column aColumn, Dictionary<long, string> aDic)
        {
            try
            {
                string _lock = Guid.NewGuid().GetHashCode().ToString();
                int _Count = 0;

                // The same count drives the progress here, although the work loop runs over
                // accounts rather than groups.
                int? _MaxCount = this.GetSelectedCount?.Invoke();

                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress("修改中...");

                GetExSelectedModel _Indexs = null;
                List<AccItem> accItems = new List<AccItem>();
                CustomProgress.Run(_Progress, "修改中...", "修改开始...", (customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);

                    _Indexs = this.GetExSelectedKey?.Invoke();

                    // Accounts come from getSelectAccount; each account's Aid, converted to long,
                    // selects its URL in aDic.
                    accItems = this.GetDBKey2();

                    Parallel.ForEach(accItems, (item) =>
                    {
                        List<long> idMaterialsItem = new List<long>();

                        if (_Progress.IsCancel)
                        {
                            return;
                        }

                        try
                        {
                            // If aDic has no entry for an account, the indexer throws
                            // KeyNotFoundException, which the catch below logs before the other
                            // accounts continue. Unlike the object overload, no material map is
                            // built and RefreshMater is not called.
                            var res = BGroup.UpdataEditor(
                                MyConvert.ToLong(item.Aid, 0),
                                aColumn, aDic[MyConvert.ToLong(item.Aid, 0)], _Progress, _Indexs, out idMaterialsItem);
                            lock (_lock)
                            {
                                _Count += res;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogManager.GetLogger("EditBatchMethod").Error(ex);
                        }
                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.ReportFinish();
                });

                if (_Progress.IsCancel)
                {
                    return;
                }
                this.RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.EditBatchMethod(Column aColumn, Dictionary<long, string> aDic)出现异常").Error(ex);
            }
        }

        /// <summary>
        /// 数据加载
        /// </summary>
        /// <param name="obj"></param>
        public void LoadData(List<string> obj)
        {
            try
            {
                // Edits are blocked from here until the queued load completes.
                this.Loaded = false;

                // The key list travels as the first TaskParam entry and is unpacked in
                // LoadDataCallBack.
                this.timer.AddTask(new TaskQueueState()
                {
                    TaskParam = new object[] { obj }
                });
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.LoadData出现异常").Error(ex);
            }
        }

        private void LoadDataCallBack(TaskQueueState taskState)
        {
            try
            {
                // A null, cancelled or parameterless task returns early and leaves Loaded false,
                // so edits stay blocked until another LoadData completes.
                if (taskState == null || taskState.TaskCancel || taskState.TaskParam == null)
                {
                    return;
                }

                var par1 = taskState.TaskParam[0] as List<string>;

                if (taskState.TaskCancel)
                {
                    return;
                }

                // Previous keys are dropped first, so after an empty selection EditCheck fails on
                // the count check.
                this.selectedIds.Clear();
                if (par1 == null || par1.Count == 0)
                {
                    // A null or empty key list clears the panel and marks it loaded with no group.
                    lock (this.lockobj)
                    {
                        this.Clear();
                        this.dataItem = null;
                        this.Loaded = true;
                    }
                    return;
                }

                lock (this.lockobj)
                {
                    this.selectedIds.AddRange(par1);
                    // More than one key switches to the multi view, where dataItem is null and
                    // each edit goes to all selected groups.
                    if (this.selectedIds.Count > 1)
                    {
                        this.ShowMulity();
                        this.Loaded = true;
                        return;
                    }
                    else
                    {
                        // Only a three-part key loads a group; for "x_12_345", the parts "12" and
                        // "345" are converted and passed as aid and cid. Other key shapes load
                        // nothing.
                        var aids = par1[0].Split('_');
                        if (aids != null && aids.Length == 3)
                        {
                            this.SetInfo(MyConvert.ToLong(aids[1], 0), MyConvert.ToLong(aids[2], 0));
                        }
                    }
                    this.Loaded = true;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.LoadDataCallBack出现异常").Error(ex);
            }
        }

        /// <summary>
        /// 数据加载
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="cid"></param>
        private void SetInfo(long aid, long cid)
        {
            try
            {
                // dataItem is set before Clear, which does not touch it, so the comparison value
                // is in place when the fields are refilled; when no row is found, dataItem becomes
                // null and the panel stays empty.
                var dataReader = BGroup.GetSelectedItem(aid, cid);
                this.dataItem = dataReader;
                this.Clear();
                if (!dataReader.HasValue)
                {
                    this.Clear();
                    return;
                }
                this.SetInfo(dataReader.Value);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.SetInfo(long aid, long cid)出现异常").Error(ex);
            }
        }

        /// <summary>
        /// 显示单个组信息
        /// </summary>
        /// <param name="item"></param>
        private void SetInfo(DataReaderItem item)
        {
            try
            {
                // The cast to DataReaderItem? binds the error-list overload; without it, the call
                // would bind to this same method and recurse.
                this.SetInfo((DataReaderItem?)item);

                // All control writes are marshalled to the UI thread through Dispatcher.Invoke, so
                // this works whether or not the load runs on that thread.
                this.Dispatcher.Invoke(() =>
                {
                    this.TextBox_Name.Watermark = "";
                    this.TextBox_Price.Watermark = "";
                    this.TextBox_LastVisitUrl.Watermark = "";
                    this.TextBox_MobileLastVisitUrl.Watermark = "";
                    this.TextBox_MobileParam.Watermark = "";
                    this.TextBox_PcParam.Watermark = "";

                    this.TextBox_Name.Text = (string)item[GroupEditor.GroupName];

                    // Both word lists are stored as JSON arrays; 3 broad and 0 exact words give
                    // the caption "否定关键词(3) 精确否定关键词(0)", and the default caption is shown when
                    // both are null or empty.
                    var negativeWords = MyJson.Deserialize<List<string>>((string)item[GroupEditor.NegativeWords]);
                    var exactNegativeWords = MyJson.Deserialize<List<string>>((string)item[GroupEditor.ExactNegativeWords]);
                    if ((negativeWords == null || negativeWords.Count == 0) && (exactNegativeWords == null || exactNegativeWords.Count == 0))
                    {
                        this.Button_NegativeWord.Content = "修改否定关键词";
                    }
                    else
                    {
                        var negativeCount = negativeWords == null ? 0 : negativeWords.Count;
                        var exactNegativeCount = exactNegativeWords == null ? 0 : exactNegativeWords.Count;
                        this.Button_NegativeWord.Content = string.Format("否定关键词({0}) 精确否定关键词({1})", negativeCount, exactNegativeCount);
                    }

                    var maxPrice = (double)item[GroupEditor.MaxPrice];
                    // The two-decimal text matches the format that TextBox_Price_LostFocus
                    // compares against.
                    this.TextBox_Price.Text = maxPrice.ToString("0.00");

                    var pause = (int)item[GroupEditor.Pause];
                    // The pause selection is set with the stored int as a string key, the same
                    // form ComboBox_Pause_Selected compares.
                    this.ComboBox_Pause.SetSelectedByKey(new string[] { pause.ToString() });

                    // The status is looked up as a Baidu group status for the PC device and shown
                    // by name, or as empty text when none is found.
                    var status = StatusManager.GetStatus(Prilarix.Common.EPlatform.Baidu, QuaveNor.EMaterialType.Group, (int)item[GroupEditor.Status], QuaveNor.EDevice.PC);
                    this.Label_Status.Content = status?.Name ?? "";

                    if ((int)item[GroupEditor.SegmentRecommendStatus] == 0)
                    {
                        // 开关推广图片
                        this.JwButtonSwitch_Image.IsChecked = true;
                    }
                    else
                    {
                        // 开关推广图片
                        this.JwButtonSwitch_Image.IsChecked = false;
                    }

                    this.TextBox_LastVisitUrl.Text = (string)item[GroupEditor.PcFinalUrl];
                    this.TextBox_MobileLastVisitUrl.Text = (string)item[GroupEditor.MobileFinalUrl];
                    this.TextBox_MobileParam.Text = (string)item[GroupEditor.MobileTrackParam];
                    this.TextBox_PcParam.Text = (string)item[GroupEditor.PcTrackParam];
                });
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.SetInfo(DataReaderItem item)出现异常").Error(ex);
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void Clear()
        {
            try
            {
                // The null literal can only convert to DataReaderItem?, so this call empties the
                // error list.
                this.SetInfo(null);

                // Text, watermarks, the switch, the pause selection and the status are reset on
                // the UI thread; dataItem is left as it is.
                this.Dispatcher.Invoke(() =>
                {
                    this.TextBox_Name.Text = "";

                    this.TextBox_Price.Text = "";

                    this.TextBox_LastVisitUrl.Text = "";
                    this.TextBox_MobileLastVisitUrl.Text = "";
                    this.TextBox_MobileParam.Text = "";
                    this.TextBox_PcParam.Text = "";

                    this.TextBox_Name.Watermark = "";
                    this.TextBox_Price.Watermark = "";
                    this.TextBox_LastVisitUrl.Watermark = "";
                    this.TextBox_MobileLastVisitUrl.Watermark = "";
                    this.TextBox_MobileParam.Watermark = "";
                    this.TextBox_PcParam.Watermark = "";
                    this.Button_NegativeWord.Content = "修改否定关键词";

                    // 开关推广图片
                    this.JwButtonSwitch_Image.IsChecked = false;

                    this.ComboBox_Pause.SelectedItem = null;
                    this.Label_Status.Content = "";
                });
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.Clear出现异常").Error(ex);
            }
        }

        private void SetInfo(DataReaderItem? item)
        {
            try
            {
                // With no item, the error display gets an empty list rather than null.
                if (!item.HasValue)
                {
                    this.Record_Error.Dispatcher.Invoke(() =>
                    {
                        this.Record_Error.ErrorSource = new List<string>();
                    }, System.Windows.Threading.DispatcherPriority.Normal);
                    return;
                }

                var dataReader = item.Value;
                var errors = new List<string>();
                // A non-zero RepeatTag adds one message, and each entry of the JSON LocalStatus
                // list adds one message for its ErrorCode.
                var repeattag = (int)dataReader[GroupEditor.RepeatTag];
                if (repeattag != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Xiaolu, repeattag));
                }

                var localstatus = MyJson.Deserialize<List<LocalStatusModel>>((string)dataReader[GroupEditor.LocalStatus]);
                if (localstatus != null && localstatus.Count > 0)
                {
                    foreach (var condition in localstatus)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Xiaolu, condition.ErrorCode));
                    }
                }
                // The collected messages replace the error display's source on its dispatcher.
                this.Record_Error.Dispatcher.Invoke(() =>
                {
                    this.Record_Error.ErrorSource = errors;
                }, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.SetInfo(DataReaderItem? item)出现异常").Error(ex);
            }
        }

        /// <summary>
        /// 批量显示
        /// </summary>
        private void ShowMulity()
        {
            try
            {
                // The error list is emptied and dataItem is cleared, so the handlers stop skipping
                // unchanged values.
                this.SetInfo(null);

                this.dataItem = null;

                // 按账户归类选中的组
                var groupIds = new Dictionary<long, List<long>>();
                // Keys are grouped by account, so BGroup.SelectList runs once per account;
                // "x_1_10" and "x_1_11" give account 1 with groups 10 and 11.
                foreach (var ch in this.selectedIds)
                {
                    var keys = ch.Split('_');
                    var aid = MyConvert.ToLong(keys[1], 0);
                    if (!groupIds.ContainsKey(aid))
                    {
                        groupIds[aid] = new List<long>();
                    }
                    groupIds[aid].Add(MyConvert.ToLong(keys[2], 0));
                }

                var columns = new SqlColumn[]
                {
                    GroupEditor.PcPriceRatio, GroupEditor.PriceRatio, GroupEditor.MaxPrice, GroupEditor.SegmentRecommendStatus, PlanEditor.BidPrefer
                };

                // The image switch is shown on only if no selected group has
                // SegmentRecommendStatus 1; statuses 0, 0 and 1 leave it off.
                bool _isopen = true;
                foreach (var pair in groupIds)
                {
                    var reader = BGroup.SelectList(0, pair.Key, pair.Value, columns);
                    foreach (var item in reader.Read())
                    {
                        if ((int)item[GroupEditor.SegmentRecommendStatus] == 1)
                        {
                            _isopen = false;
                        }
                    }
                }

                this.Dispatcher.Invoke(() =>
                {
                    this.TextBox_Name.Text = "";

                    this.TextBox_Price.Text = "";

                    this.TextBox_LastVisitUrl.Text = "";
                    this.TextBox_MobileLastVisitUrl.Text = "";
                    this.TextBox_MobileParam.Text = "";
                    this.TextBox_PcParam.Text = "";

                    if (_isopen)
                    {
                        // 开关推广图片
                        this.JwButtonSwitch_Image.IsChecked = true;
                    }
                    else
                    {
                        // 开关推广图片
                        this.JwButtonSwitch_Image.IsChecked = false;
                    }

                    // Every field shows the noselected prompt as its watermark, and the button and
                    // status label show it as their content.
                    this.TextBox_Name.Watermark = this.noselected;
                    this.TextBox_Price.Watermark = this.noselected;
                    this.TextBox_MobileParam.Watermark = this.noselected;
                    this.TextBox_PcParam.Watermark = this.noselected;
                    this.TextBox_LastVisitUrl.Watermark = this.noselected;
                    this.TextBox_MobileLastVisitUrl.Watermark = this.noselected;
                    this.Button_NegativeWord.Content = this.noselected;

                    this.ComboBox_Pause.SelectedItem = null;

                    this.Label_Status.Content = this.noselected;
                });
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GroupEdit.ShowMulity出现异常").Error(ex);
            }
        }
    }
}
