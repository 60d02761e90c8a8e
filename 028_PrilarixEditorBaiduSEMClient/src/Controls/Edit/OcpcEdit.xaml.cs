/*
 * A WPF panel that shows the settings of the grid rows its host has selected and writes each edit
 * back to them. The host fills the delegate fields and calls LoadData with row ids. LoadData
 * queues the ids on _Timer, whose SearchTimer callback fills the controls in one of two ways: from
 * one stored record through SearchData and LoadDataReader, or as blanks with placeholder text when
 * several rows are selected. Each control handler first checks EditCheck and then calls
 * UpdataEditor. UpdataEditor sends one column and value to BOcpc.UpdataEditor for every selected
 * account/key entry, in parallel under a progress dialog, and then calls RefreshGrid. The
 * _IsLoading flag is false between LoadData and the end of SearchTimer, so while the controls are
 * being filled, EditCheck blocks any writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    /// <summary>
    /// OcpcEdit.xaml 的交互逻辑
    /// </summary>
    public partial class OcpcEdit
    {
        #region -- 字段属性 --

        /// <summary>
        /// Placeholder text from DecOld. It is shown as the watermark of both text boxes and as the
        /// plan button caption when several rows are selected. SetDataReader also puts it back on
        /// the plan button.
        /// </summary>
        private readonly string _Default = Helpers.EncryptionHelper.DecOld("UI3DA4BF9E6DD87A2E5299BE75A4D39933");

        /// <summary>
        /// Called by UpdataEditor after an update that was not cancelled, so the host grid can show
        /// the new values.
        /// </summary>
        public Action RefreshGrid;
        /// <summary>
        /// Returns one entry per account, each with an accId and its keys. UpdataEditor iterates
        /// these entries in parallel, and SearchTimer takes the first entry's accId as _AccountKey.
        /// </summary>
        public Func<List<QuaveNor.Ellanix.V4.SelectedIndex<long>>> GetSelectedKey;
        public Func<Editor.BaiduSEM.Model.GetExSelectedModel> GetExSelectedKey;
        public Func<List<OcpcItem>> GetSelectedList;
        /// <summary>
        /// Number of selected rows. UpdataEditor uses it as the progress maximum and to skip empty
        /// values when more than one row is selected.
        /// </summary>
        public Func<int> GetSelectedCount;

        /// <summary>
        /// Set to false by LoadData and to true at the end of SearchTimer. EditCheck requires it to
        /// be true, so handler calls made while the controls are being filled do not write
        /// anything.
        /// </summary>
        private bool _IsLoading;

        /// <summary>
        /// Becomes true only after OnInitialized has wired every handler. EditCheck requires it.
        /// </summary>
        private bool _IsInit;

        /// <summary>
        /// 类型
        /// </summary>
        private readonly List<long> _TemplateType = new List<long>();

        /// <summary>
        /// 数据
        /// </summary>
        private DataReaderItem? _Item;

        /// <summary>
        /// 加载次数
        /// </summary>
        private Helper.LIFOTaskTimer _Timer;

        /// <summary>
        /// 选中ids
        /// </summary>
        private List<string> _IDs = [];

        /// <summary>
        /// 线程锁
        /// </summary>
        private object _Lock = MyGuid.NewGuid();

        /// <summary>
        /// 账户主键
        /// </summary>
        private long _AccountKey;

        /// <summary>
        /// 投放类型
        /// </summary>
        private List<int> _TranTypes = [];
        #endregion

        #region -- OcpcEdit(构造方法) --

        /// <summary>
        /// OcpcEdit(构造方法)
        /// </summary>
        public OcpcEdit()
        {
            // Creates the XAML controls. This must run before OnInitialized, which subscribes to
            // events on those controls.
            InitializeComponent();
            // Wires the timer and all control events once the controls exist.
            OnInitialized();
        }
        #endregion

        #region OnInitialized(初始化完成)
        /// <summary>
        /// OnInitialized(初始化完成)
        /// </summary>
        private void OnInitialized()
        {
            // LoadData adds tasks to this timer, and the timer hands each task's TaskQueueState to
            // SearchTimer.
            _Timer = new(SearchTimer);

            ComboBox_DataFlow.Selected += ComboBox_DataFlow_Selected;
            ComboBox_DataFlow.Unselected += ComboBox_DataFlow_Unselected;
            ComboBox_transType.Selected += ComboBox_transType_Selected;
            ComboBox_transType.Unselected += ComboBox_transType_Unselected;
            // Selecting is a veto callback. When it returns false, the transfer type combo refuses
            // the new item.
            ComboBox_transType.Selecting += ComboBox_transType_Selecting;
            ComboBox_DeeptransType.Selected += ComboBox_DeeptransType_Selected;
            // Unselecting a deep type reuses the Selected handler, because that handler re-reads
            // the whole current selection anyway.
            ComboBox_DeeptransType.Unselected += ComboBox_DeeptransType_Selected;


            JwGroupBox_OcpcBidType.Selected += JwGroupBox_OcpcBidType_Selected;
            JwGroupBox_DeepTransTypeMode.Selected += JwGroupBox_DeepTransTypeMode_Selected;
            JwGroupBox_EquipmentType.Selected += JwGroupBox_EquipmentType_Selected;
            Button_SelectPlan.Click += Button_SelectPlan_Click;
            TextBox_Name.LostFocus += TextBox_Name_LostFocus;
            TextBox_Name.KeyDown += TextBox_Name_KeyDown;
            TextBox_OcpcBid.LostFocus += TextBox_OcpcBid_LostFocus;
            TextBox_OcpcBid.KeyDown += TextBox_OcpcBid_KeyDown;

            // Set last, so EditCheck cannot pass while handlers are still being attached.
            _IsInit = true;

        }

        #endregion

        #region ComboBox_transType_Selecting(编辑器-设置投放类型 1搜索 18营销)
        /// <summary>
        /// ComboBox_transType_Selecting(编辑器-设置投放类型 1搜索 18营销)
        /// </summary>
        private bool ComboBox_transType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            // Keeps keys 1 and 18 from being selected together. The first item being added is
            // checked against the keys already selected. For example, if {1} is selected and the
            // incoming key is "18", the method returns false and the combo keeps {1}. Any other
            // key is allowed, and so is an empty or null incoming list. If an exception occurs, it
            // is logged and the selection is allowed.
            try
            {
                // Keys selected before the incoming change, converted to integers for the Contains
                // checks.
                var _newdata = ComboBox_transType.GetSelectedKeys().Select(_trans => MyConvert.ToInt(_trans)).ToList();
                //1搜索    18营销
                if (arg1 is not null && arg1.Count > 0)
                {
                    if (arg1[0].Key == MyConvert.ToString(18))
                    {
                        if (_newdata.Contains(1))
                        {
                            return false;
                        }
                    }
                    else if (arg1[0].Key == MyConvert.ToString(1))
                    {
                        if (_newdata.Contains(18))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U07215E3E249C62CC33102FA2239E1B46"), ex);
            }
            return true;
        }
        #endregion

        #region ComboBox_DataFlow_Unselected(编辑器-投放场景 删除)
        /// <summary>
        /// ComboBox_DataFlow_Unselected(编辑器-投放场景 删除)
        /// </summary>
        private void ComboBox_DataFlow_Unselected(JwComboBoxItem obj)
        {
            try
            {
                // Passing null makes the Selected handler re-read the remaining data flow keys.
                // That handler then rebuilds the transfer type source and saves the reduced data
                // flow list.
                ComboBox_DataFlow_Selected(null);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U80372852C25B7D66089676F575186A56"), ex);
            }
        }
        #endregion

        #region ComboBox_transType_Unselected(编辑器-投放类型 删除)
        /// <summary>
        /// ComboBox_transType_Unselected(编辑器-投放类型 删除)
        /// </summary>
        private void ComboBox_transType_Unselected(JwComboBoxItem obj)
        {
            try
            {
                // As with data flow, the Selected handler re-reads what is still selected and
                // saves that.
                ComboBox_transType_Selected(null);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U0C9B051D40E6AF8FC0D3CA201154B32E"), ex);
            }
        }
        #endregion

        #region TextBox_OcpcBid_KeyDown(编辑器-出价 KeyDown)
        /// <summary>
        /// TextBox_OcpcBid_KeyDown(编辑器-出价 KeyDown)
        /// </summary>
        private void TextBox_OcpcBid_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Reads the live keyboard state through Keyboard.IsKeyDown rather than e.Key. Only
                // Enter commits the bid early; other keys wait for LostFocus.
                if (!Keyboard.IsKeyDown(Key.Return))
                {
                    return;
                }

                // Reuses the LostFocus commit, which uses neither the sender nor the event
                // arguments.
                TextBox_OcpcBid_LostFocus(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U15BCAC2C93A96C11FFFE66F64517DF24"), ex);
            }
        }
        #endregion

        #region TextBox_Name_KeyDown(编辑器-名称 KeyDown)
        /// <summary>
        /// TextBox_Name_KeyDown(编辑器-名称 KeyDown)
        /// </summary>
        private void TextBox_Name_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (!Keyboard.IsKeyDown(Key.Return))
                {
                    return;
                }

                // Enter commits the name through the same path as leaving the box.
                TextBox_Name_LostFocus(null, null);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U6AE6AE9E2B1D8F593521FE6749785C7A"), ex);
            }
        }
        #endregion

        #region ComboBox_DeeptransType_Selected(编辑器-深度优化选择 点击)
        /// <summary>
        /// ComboBox_DeeptransType_Selected(编辑器-深度优化选择 点击)
        /// </summary>
        /// <param name="obj"></param>
        private void ComboBox_DeeptransType_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // The full current deep type selection is saved as the AssistTransTypes value, so
                // selecting and unselecting both store the complete list.
                var _datatype = ComboBox_DeeptransType.GetSelectedKeys().Select(_data => MyConvert.ToInt(_data)).ToList();

                UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.AssistTransTypes, _datatype);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("UC18DFBD5BCADB83B2FD771686F1FAE91"), ex);
            }
        }
        #endregion

        #region ComboBox_transType_Selected(编辑器-投放类型 点击)
        /// <summary>
        /// ComboBox_transType_Selected(编辑器-投放类型 点击)
        /// </summary>
        private void ComboBox_transType_Selected(JwComboBoxItem? obj)
        {
            try
            {
                var _dataflow = ComboBox_DataFlow.GetSelectedKeys().Select(_data => MyConvert.ToInt(_data)).ToList();
                var _transtype = ComboBox_transType.GetSelectedKeys().Select(_trans => MyConvert.ToInt(_trans)).ToList();

                // The deep type options are rebuilt from the account, the chosen transfer types
                // and _TranTypes before EditCheck. This way the options follow the transfer types
                // even while a record is being loaded.
                ComboBox_DeeptransType.SetDataSource(Client.Common.CommonDataSource.GetDeepcapDataSource(_AccountKey, _transtype, _TranTypes));
                if (!EditCheck())
                {
                    return;
                }

                //修改流程
                var _TargetPackageModels = new List<SDK.Model.TargetPackageDataflowInfo>();
                // Builds one entry per selected data flow key, each carrying the whole transfer
                // type array. For example, data flows 3 and 5 with transfer type {1} give two
                // entries: {3,[1]} and {5,[1]}.
                foreach (var item in _dataflow)
                {
                    SDK.Model.TargetPackageDataflowInfo _model = new()
                    {
                        DataFlow = item,
                        TransType = _transtype.ToArray(),
                    };
                    _TargetPackageModels.Add(_model);
                }
                // The complete entry list replaces the DataFlowData column of every selected row.
                UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.DataFlowData, _TargetPackageModels);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("UC18DFBD5BCADB83B2FD771686F1FAE91"), ex);
            }
        }
        #endregion

        #region TextBox_OcpcBid_LostFocus(编辑器-出价修改)
        /// <summary>
        /// TextBox_OcpcBid_LostFocus(编辑器-出价修改)
        /// </summary>
        private void TextBox_OcpcBid_LostFocus(object? sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var _bid = MyConvert.ToDouble(TextBox_OcpcBid.Text);
                if (_Item is not null)
                {
                    if (_bid.Equals((double)_Item.Value[Prilarix.Data.V3.Sem.OcpcEditor.OcpcBid]))
                    {
                        return;
                    }
                }

                UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.OcpcBid, _bid);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U17E6F3BBB4EA61598819B6120F786174"), ex);
            }
        }
        #endregion

        #region ComboBox_DataFlow_Selected(编辑器-投放场景)
        /// <summary>
        /// ComboBox_DataFlow_Selected(编辑器-投放场景)
        /// </summary>
        private void ComboBox_DataFlow_Selected(JwComboBoxItem? sender)
        {
            try
            {
                // This local _Item is the list of selected data flow keys and hides the _Item
                // field inside this method.
                var _Item = ComboBox_DataFlow.GetSelectedKeys().Select(_data => MyConvert.ToInt(_data)).ToList();

                InvokeHelper.Invoke(() =>
                {
                    // _TranTypes is rebuilt from scratch. Each data flow key is cast to EDataFlow,
                    // and its member name is parsed as an ETransType. This relies on the two enums
                    // sharing member names, and Enum.Parse throws for a name with no match.
                    if (_TranTypes.Count > 0)
                    {
                        _TranTypes.Clear();
                    }

                    foreach (var item in _Item)
                    {
                        var _model = ((Prilarix.Editor.BaiduSEM.Model.EDataFlow)MyConvert.ToInt(item)).ToString();
                        _TranTypes.Add((int)Enum.Parse(typeof(Editor.BaiduSEM.Model.ETransType), _model));
                    }

                    // Rebinds the transfer type combo to the types allowed for the account and the
                    // chosen data flows.
                    ComboBox_transType.SetDataSource(Client.Common.CommonDataSource.GetTransTypeDataSource(_AccountKey, _TranTypes));//绑定投放类型
                });


                // The data sources above are refreshed on every call; only the save below is
                // skipped when EditCheck fails.
                if (!EditCheck())
                {
                    return;
                }

                //修改流程
                var _TargetPackageModels = new List<QuaveNor.Model.TargetPackageDataflowInfo>();
                // Each data flow is saved with an empty TransType array. Changing data flows
                // therefore clears the transfer types stored with them until transfer types are
                // chosen again.
                foreach (var item in _Item.ToList())
                {
                    QuaveNor.Model.TargetPackageDataflowInfo _model = new()
                    {
                        DataFlow = item,
                        TransType = new int[0],
                    };
                    _TargetPackageModels.Add(_model);
                }
                UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.DataFlowData, _TargetPackageModels);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("UC18DFBD5BCADB83B2FD771686F1FAE91"), ex);
            }
        }
        #endregion

        #region Button_SelectPlan_Click(编辑器-启动计划)
        /// <summary>
        /// Button_SelectPlan_Click(编辑器-启动计划)
        /// </summary>
        private void Button_SelectPlan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // The plan list dialog. Its box is only filled with the current plans when a
                // single record is loaded.
                ModuleSelectBox _moduleList = new() { Width = 380, Height = 160 };

                if (_Item is not null)
                {
                    // GetAccountPlan is passed as the callback for the top button, which opens the
                    // account plan picker.
                    _moduleList.SetButton(Helpers.EncryptionHelper.DecOld("U63783B5059A3F7D8BC5C149FF8F0FF5A"), GetAccountPlan); //顶部选择联动

                    _moduleList.SelectBox.Title = Helpers.EncryptionHelper.DecOld("U70943C24940B64EE2700ABB5649007EB");
                    _moduleList.SelectBox.SetStyle = JwSelectBoxStyleTag.CheckBox;
                    _moduleList.SelectBox.ShowCount = false;
                    _moduleList.SelectBox.ShowSearch = false;
                    _moduleList.SelectBox.SelectionMode = SelectionMode.Multiple;

                    List<KeyValueItem> _DefaultPlanids = [];
                    // The stored Scope JSON lists the bound plans. Each one becomes a key of
                    // LevelId and a display text of "id:name", for example key "12" with "12:"
                    // followed by GetplanName's result. Entries with a null LevelId are still
                    // added, as empty items.
                    var _binds = MyJson.Deserialize<List<QuaveNor.Model.TargetPackageBindInfo>>((string)_Item.Value[Prilarix.Data.V3.Sem.OcpcEditor.Scope]);
                    if (_binds is not null)
                    {
                        foreach (var item in _binds)
                        {
                            KeyValueItem k = new();
                            if (item.LevelId is not null)
                            {
                                k.Key = item.LevelId.ToString();
                                k.Value = $"{item.LevelId}:{Editor.BaiduSEM.Bll.BOcpc.GetplanName(_AccountKey, item.LevelId.Value)}";
                            }

                            _DefaultPlanids.Add(k);
                        }
                    }
                    _moduleList.SetItemsSource(_DefaultPlanids);
                }

                // PopupShowDialog returns true on confirm. Cancelling leaves Scope untouched.
                if (ShellWindow.PopupShowDialog(Helpers.EncryptionHelper.DecOld("U3AE3C0765208A59FBBC8A526959F7D65"), _moduleList, Window.GetWindow(this)))
                {
                    // A confirmed dialog with null data only shows a message, and nothing is
                    // written.
                    if (_moduleList.Result.Data == null)
                    {
                        MsgBox.ShowDialog(Helpers.EncryptionHelper.DecOld("U79E3BAC2B67F07B552B3E3C72412E9F8"), Helpers.EncryptionHelper.DecOld("UD5738B6486EC06CCFAD765213E10600F"), false);
                        return;
                    }

                    // The selected plan data replaces the Scope column of every selected row.
                    UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.Scope, _moduleList.Result.Data);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion

        #region GetAccountPlan(编辑器-联动选择账户-已加入计划)
        /// <summary>
        /// GetAccountPlan(编辑器-联动选择账户-已加入计划)
        /// </summary>
        private List<KeyValueItem> GetAccountPlan()
        {
            try
            {
                List<KeyValueItem> _DefaultList = [];

                // With no account loaded yet, an empty list is returned and no picker is opened.
                if (_AccountKey <= 0)
                {
                    return _DefaultList;
                }

                ModuleSelectBox _moduleList = new() { Width = 360, Height = 400 };
                _moduleList.SelectBox.Title = Helpers.EncryptionHelper.DecOld("U70943C24940B64EE2700ABB5649007EB");
                _moduleList.SelectBox.SetStyle = JwSelectBoxStyleTag.Normal;
                _moduleList.SelectBox.ShowCount = true;
                _moduleList.SelectBox.ShowSearch = true;
                _moduleList.SelectBox.SelectionMode = SelectionMode.Multiple;

                // Candidate plans are filtered by the account and by the currently selected
                // equipment type key.
                _moduleList.SetItemsSource(Editor.BaiduSEM.Bll.BOcpc.GetEditorPlan(_AccountKey, MyConvert.ToInt(JwGroupBox_EquipmentType.GetSelectedKey())));


                if (ShellWindow.PopupShowDialog(Helpers.EncryptionHelper.DecOld("U0720A02052EC0F3B04F56H80000160"), _moduleList, Window.GetWindow(this)))
                {
                    // Result.Data from the confirmed picker goes back to the plan dialog. A
                    // cancelled or failed picker returns an empty list.
                    return _moduleList.Result.Data;
                }

                return [];
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U02E10385A492CC71B19C5188AC9F16CA"), ex);
                return [];
            }
        }
        #endregion

        #region JwGroupBox_EquipmentType_Selected(编辑器-设备类型)
        /// <summary>
        /// JwGroupBox_EquipmentType_Selected(编辑器-设备类型)
        /// </summary>
        private void JwGroupBox_EquipmentType_Selected(KeyValueItem obj)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // The selected group key is saved as an integer EquipmentType.
                var _type = MyConvert.ToInt(JwGroupBox_EquipmentType.GetSelectedKey());
                UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.EquipmentType, _type);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U481ED636A31B4515EDB478A420A365A0"), ex);
            }
        }
        #endregion

        #region JwGroupBox_DeepTransTypeMode_Selected(编辑器-优质模式)
        /// <summary>
        /// JwGroupBox_DeepTransTypeMode_Selected(编辑器-优质模式)
        /// </summary>
        private void JwGroupBox_DeepTransTypeMode_Selected(KeyValueItem obj)
        {
            try
            {
                // Any nonzero mode key enables the deep type combo. This runs before EditCheck, so
                // the enabled state also follows selections made while loading.
                if (MyConvert.ToInt(JwGroupBox_DeepTransTypeMode.GetSelectedKey()) != 0)
                {
                    ComboBox_DeeptransType.IsEnabled = true;
                }
                else
                {
                    ComboBox_DeeptransType.IsEnabled = false;
                }

                if (!EditCheck())
                {
                    return;
                }

                var _mode = MyConvert.ToInt(JwGroupBox_DeepTransTypeMode.GetSelectedKey());
                UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.DeepTransTypeMode, _mode);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("UE03A4DBCC24299245FBB20A9E4378DDA"), ex);
            }
        }
        #endregion

        #region JwGroupBox_OcpcBidType_Selected(编辑器-出价方式)
        /// <summary>
        /// JwGroupBox_OcpcBidType_Selected(编辑器-出价方式)
        /// </summary>
        private void JwGroupBox_OcpcBidType_Selected(KeyValueItem obj)
        {
            try
            {
                // Bid type key 2 disables the bid box, the deep mode group and the deep type
                // combo. Any other key enables the bid box and mode group, and enables the deep
                // type combo only when the mode key is 1. Otherwise the combo's enabled state is
                // left as it was.
                if (2 == MyConvert.ToInt(JwGroupBox_OcpcBidType.GetSelectedKey()))
                {
                    TextBox_OcpcBid.IsEnabled = false;
                    JwGroupBox_DeepTransTypeMode.IsEnabled = false;
                    ComboBox_DeeptransType.IsEnabled = false;
                }
                else
                {
                    TextBox_OcpcBid.IsEnabled = true;
                    JwGroupBox_DeepTransTypeMode.IsEnabled = true;
                    if (1 == MyConvert.ToInt(JwGroupBox_DeepTransTypeMode.GetSelectedKey()))
                    {
                        ComboBox_DeeptransType.IsEnabled = true;
                    }
                }

                if (!EditCheck())
                {
                    return;
                }

                // The bid type key is saved as an integer only after the enabled states are
                // updated.
                var _mode = MyConvert.ToInt(JwGroupBox_OcpcBidType.GetSelectedKey());
                UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.OcpcBidType, _mode);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U99FE824C120016B153F0ECDC12F28358"), ex);
            }
        }
        #endregion

        #region TextBox_Name_LostFocus(编辑器-计划名称修改)
        /// <summary>
        /// TextBox_Name_LostFocus(编辑器-计划名称修改)
        /// </summary>
        private void TextBox_Name_LostFocus(object? sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                var _name = TextBox_Name.Text;
                if (_Item is not null)
                {
                    // With one record loaded, an unchanged name is not written. With several rows,
                    // the name is always passed on to UpdataEditor.
                    if (_name.Equals(_Item.Value[Prilarix.Data.V3.Sem.OcpcEditor.TargetPackageName]))
                    {
                        return;
                    }
                }

                UpdataEditor(Prilarix.Data.V3.Sem.OcpcEditor.TargetPackageName, _name);
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U17E6F3BBB4EA61598819B6120F786174"), ex);
            }
        }
        #endregion

        #region UpdataEditor(编辑器-修改)
        /// <summary>
        /// UpdataEditor(编辑器-修改)
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="value">值</param>
        private void UpdataEditor(Prilarix.Data.V3.Column column, object value)
        {
            try
            {
                // lockObj guards the shared _Count total that the parallel workers add to.
                string lockObj = Helpers.EncryptionHelper.DecOld("UB4E479F9B8D22864636DF7BF3F49FA3A");
                int _Count = 0;

                // _MaxCount is null when the host has not set GetSelectedCount. In that case the
                // comparison is false and the update goes on. When more than one row is selected
                // and the value's text is empty, nothing is written, so blanking a field cannot
                // clear it on all rows. For example, with 3 rows and name "", the method returns.
                // With 1 row, an empty name is saved.
                var _MaxCount = GetSelectedCount?.Invoke();
                if (_MaxCount > 1 && string.IsNullOrEmpty(value.ToString()))
                {
                    return;
                }

                string _Tip = Helpers.EncryptionHelper.DecOld("UC3D6E5512E2C7AA43074BACC42547FBD");
                // One Progress instance is shared by the dialog, every worker and the checks after
                // the dialog, so a cancel seen in any of them stops the remaining work.
                Prilarix.Common.Progress progress = new(_Tip, null);

                ShellWindow.ShowProgress(progress, _Tip, Helpers.EncryptionHelper.DecOld("U3FADD3C91B4C18F38E04E2D6E5162A51"), (CustomProgress customprogress) =>
                {
                    // The bar starts at 0 of the selected row count.
                    customprogress.ReportProgress(0, _MaxCount.Value);

                    var _Indexs = GetSelectedKey?.Invoke();
                    // Each account entry is updated on its own worker through BOcpc.UpdataEditor,
                    // with the same column, value and progress. Parallel.ForEach throws when the
                    // source is null.
                    Parallel.ForEach(_Indexs, (SDK.Ellanix.V4.SelectedIndex<long> item) =>
                    {
                        // Workers that start after a cancel return without calling the update.
                        if (progress.IsCancel || _Indexs is null)
                        {
                            return;
                        }

                        int count = 0;
                        // Returns the number of items updated for this entry, which is then added
                        // to the shared total.
                        count = Editor.BaiduSEM.Bll.BOcpc.UpdataEditor(item.accId, item.keys, column, value, progress, null);

                        lock (lockObj)
                        {
                            _Count += count;
                        }
                    });

                    // After a cancel, the callback returns without closing the bar.
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.CloseProgressBar();
                });

                // A cancelled update does not refresh the grid.
                if (progress.IsCancel)//修改已取消
                {
                    return;
                }

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("UEBA46AF102ABB3A61F0D7893B2ADD1CD"), ex);
            }
        }
        #endregion

        #region -- EditCheck(编辑器-检测编辑状态) --
        /// <summary>
        /// EditCheck(编辑器-检测编辑状态)
        /// </summary>
        public bool EditCheck()
        {
            try
            {
                // True only when initialization is done, loading has finished and at least one id
                // is selected. After a load with no selection, EditCheck stays false because _IDs
                // is empty.
                if (_IsInit && _IsLoading && _IDs is not null && _IDs.Count > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
        #endregion

        #region LoadData  -- 加载数据
        /// <summary>
        /// LoadData  -- 加载数据
        /// </summary>
        public void LoadData(List<string> obj)
        {
            try
            {
                #region -- 清空--
                // Blocks edits at once, before the queued load runs. SearchTimer sets the flag
                // back to true when it finishes.
                _IsLoading = false;
                #endregion

                // The id list is the only task parameter; SearchTimer reads it back from
                // TaskParam[0].
                _Timer.AddTask(new() { TaskParam = new object[] { obj } });

            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U6D937115B0A457EA0285C65240B2288B"), ex);
            }
        }

        #endregion

        #region SearchTimer(加载器-处理事件)
        /// <summary>
        /// SearchTimer(加载器-处理事件)
        /// </summary>
        private void SearchTimer(TaskQueueState state)
        {
            try
            {
                // Cancelled tasks and tasks without parameters do nothing, and _IsLoading stays
                // false in that case.
                if (state is null || state.TaskCancel || state.TaskParam is null)
                {
                    return;
                }

                // If the parameter is not a List<string>, obj is null and is handled like an empty
                // selection.
                List<string> obj = state.TaskParam[0] as List<string>;
                if (state.TaskCancel)
                {
                    return;
                }

                _IDs.Clear();
                lock (_Lock)
                {

                    // With no selection, the controls are cleared, _Item is reset and loading is
                    // marked done, but EditCheck still fails because _IDs is empty.
                    if (obj is null || obj.Count == 0)//无选中
                    {
                        SetDataReader();
                        _Item = default;
                        _IsLoading = true;
                        return;//不作其他操作
                    }


                    // _AccountKey comes from the first selected entry, and the data flow combo is
                    // rebound for that account before any record values are applied.
                    InvokeHelper.Invoke(() =>
                    {
                        var Index = this.GetSelectedKey?.Invoke();
                        if (Index is not null && Index.Count > 0)
                        {
                            _AccountKey = Index[0].accId;
                        }

                        ComboBox_DataFlow.SetDataSource(Client.Common.CommonDataSource.GetDataFlowDataSource(_AccountKey));

                    });

                    _IDs.AddRange(obj);
                    // With several rows, the controls are blanked and show the placeholder instead
                    // of any one row's values.
                    if (_IDs.Count > 1)//多行
                    {
                        SetTextBoxDefault();
                    }
                    else
                    {
                        // A single id must split on '_' into exactly three parts, with parts 1 and
                        // 2 read as account key and record id. For example, "a_12_345" gives
                        // SearchData(12, 345). Any other shape skips the lookup and leaves the
                        // controls as they were.
                        string[] _strs = obj[0].Split('_');
                        if (_strs is not null && _strs.Length == 3)
                        {
                            SearchData(MyConvert.ToLong(_strs[1]), MyConvert.ToLong(_strs[2]));
                        }
                    }

                    // Edits are allowed again only after the controls hold the new selection.
                    _IsLoading = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("U6D937115B0A457EA0285C65240B2288B"), ex);
            }

        }
        #endregion

        #region SearchData(加载器-查找数据)
        /// <summary>
        /// SearchData(加载器-查找数据)
        /// </summary>
        /// <param name="accountKey">账户key</param>
        /// <param name="kdid">数据id</param>
        private void SearchData(long accountKey, long kdid)
        {
            try
            {
                // Clears the controls first, so a failed or empty lookup never leaves the previous
                // record's values on screen.
                SetDataReader();
                _Item = Editor.BaiduSEM.Bll.BOcpc.GetSelectedItem(accountKey, kdid);//查询数据
                if (_Item is null)
                {
                    // When no record is found, the controls are cleared and _Item stays null, so
                    // the lost-focus comparisons are skipped.
                    SetDataReader();
                }
                else
                {
                    LoadDataReader(_Item.Value);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("UC32F10CBAF04BF567C6470521E751F1F"), ex);
            }
        }
        #endregion

        #region LoadDataReader(编辑器-加载数据)
        /// <summary>
        /// LoadDataReader(编辑器-加载数据)
        /// </summary>
        private void LoadDataReader(DataReaderItem _)
        {
            try
            {
                // The error list is filled before the field values.
                SetTargetInfo(_);

                InvokeHelper.Invoke(() =>
                {
                    // Removes the multi-row placeholder watermark before showing real values.
                    TextBox_Name.Watermark = "";
                    TextBox_OcpcBid.Watermark = "";
                    TextBox_Name.Text = (string)_[Prilarix.Data.V3.Sem.OcpcEditor.TargetPackageName];
                    // The stored bid string is converted to a double and formatted with the format
                    // string from DecOld.
                    TextBox_OcpcBid.Text = MyConvert.ToDouble((string)_[Prilarix.Data.V3.Sem.OcpcEditor.OcpcBid]).ToString(Helpers.EncryptionHelper.DecOld("U56E2306834BD19DCE6534061F03BAC50"));

                    // The plan button caption is the number of bound plans in Scope followed by a
                    // DecOld suffix.
                    var _Count = MyJson.Deserialize<List<QuaveNor.Model.TargetPackageBindInfo>>((string)_[Prilarix.Data.V3.Sem.OcpcEditor.Scope]).Count;
                    Button_SelectPlan.Content = _Count + Helpers.EncryptionHelper.DecOld("U01C05BD97C7EC731579CCCF26C97F842");

                    #region 单选

                    // If these selections raise the group Selected handlers, those handlers update
                    // enabled states, but EditCheck keeps them from writing because _IsLoading is
                    // still false.
                    JwGroupBox_EquipmentType.SetSelectedByKey(new string[] { (string)_[Prilarix.Data.V3.Sem.OcpcEditor.EquipmentType] });
                    JwGroupBox_DeepTransTypeMode.SetSelectedByKey(new string[] { (string)_[Prilarix.Data.V3.Sem.OcpcEditor.DeepTransTypeMode] });
                    JwGroupBox_OcpcBidType.SetSelectedByKey(new string[] { (string)_[Prilarix.Data.V3.Sem.OcpcEditor.OcpcBidType] });


                    #endregion

                    #region 多选
                    var dataflow = (string)_[Prilarix.Data.V3.Sem.OcpcEditor.DataFlowData];
                    List<string> transtype_str = [];
                    List<string> dataflow_str = [];
                    // Collects every data flow key and the transfer types across all flows. For
                    // example, [{3,[1]},{5,[1]}] gives flows "3","5" and types "1","1", which
                    // Distinct reduces to "1".
                    var _list = MyJson.Deserialize<List<QuaveNor.Model.TargetPackageDataflowInfo>>(dataflow);
                    if (_list is not null)
                    {
                        foreach (var item in _list)
                        {
                            dataflow_str.Add(MyConvert.ToString(item.DataFlow));
                            foreach (var model in item.TransType)
                            {
                                transtype_str.Add(MyConvert.ToString(model));
                            }
                        }
                    }
                    transtype_str = transtype_str.Distinct().ToList();
                    // Data flows are selected before transfer types. A data flow selection
                    // rebuilds the transfer type source, so the transfer type keys set next can
                    // match its items.
                    ComboBox_DataFlow.SetSelectedByKey(dataflow_str.ToArray());
                    ComboBox_transType.SetSelectedByKey(transtype_str.ToArray());
                    // Stored assist types are shown only when both DeepTransTypeMode and
                    // OcpcBidType equal 1; otherwise the deep type selection is cleared.
                    if ((int)_[Prilarix.Data.V3.Sem.OcpcEditor.DeepTransTypeMode] == 1
                        && (int)_[Prilarix.Data.V3.Sem.OcpcEditor.OcpcBidType] == 1)
                    {
                        ComboBox_DeeptransType.SetSelectedByKey(MyJson.Deserialize<string[]>((string)_[Prilarix.Data.V3.Sem.OcpcEditor.AssistTransTypes]));
                    }
                    else
                    {
                        ComboBox_DeeptransType.SelectedItem = null;
                    }
                    #endregion

                });
            }
            catch (Exception ex)
            {
                Logger.Error(Helpers.EncryptionHelper.DecOld("UCBE4D06C6B8117950B6B5CD3504B29C0"), ex);
            }
        }
        #endregion

        #region SetTargetInfo(编辑器-设置错误信息)
        /// <summary>
        /// SetTargetInfo(编辑器-设置错误信息)
        /// </summary>
        private void SetTargetInfo(DataReaderItem? item)
        {
            try
            {
                // Null clears the error list. This is how the reset methods empty it.
                if (item is null)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        Record_Error.ErrorSource = new List<string>();
                    });
                    return;
                }

                var _data = item.Value;
                List<string> _errors = [];
                // A nonzero RepeatTag adds the message that ErrorManager gives for that code.
                if ((int)_data[Prilarix.Data.V3.Sem.PlanEditor.RepeatTag] != 0)
                {
                    _errors.Add(SDK.ErrorManager.GetErrorMessage(EPlatform.Baidu, (long)_data[Prilarix.Data.V3.Sem.PlanEditor.RepeatTag], ""));
                }

                // LocalStatus is a JSON list. Each entry's ErrorCode adds one message, so a record
                // with a repeat tag and two statuses shows three lines.
                var _status = MyJson.Deserialize<List<Editor.BaiduSEM.Common.LocalStatusModel>>((string)_data[Prilarix.Data.V3.Sem.PlanEditor.LocalStatus]);
                if (_status is not null && _status.Count > 0)
                {
                    foreach (var status in _status)
                    {
                        _errors.Add(SDK.ErrorManager.GetErrorMessage(EPlatform.Baidu, status.ErrorCode, ""));
                    }
                }

                InvokeHelper.Invoke(() =>
                {
                    Record_Error.ErrorSource = _errors;
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion

        #region SetTextBoxDefault(加载器-设置文本框默认显示)
        /// <summary>
        /// SetTextBoxDefault(加载器-设置文本框默认显示)
        /// </summary>
        private void SetTextBoxDefault()
        {
            try
            {
                // Used for multiple rows. With _Item null, the name and bid lost-focus handlers
                // skip their unchanged checks.
                _Item = default;
                SetTargetInfo(default);

                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Text = "";
                    TextBox_OcpcBid.Text = "";
                    JwGroupBox_EquipmentType.SetSelectedNone();
                    JwGroupBox_DeepTransTypeMode.SetSelectedNone();
                    JwGroupBox_OcpcBidType.SetSelectedNone();
                    ComboBox_DataFlow.SelectedItem = null;
                    ComboBox_transType.SelectedItem = null;
                    ComboBox_DeeptransType.SelectedItem = null;
                    // Unlike SetDataReader, this puts the placeholder into both watermarks.
                    TextBox_Name.Watermark = _Default;
                    TextBox_OcpcBid.Watermark = _Default;
                    Button_SelectPlan.Content = _Default;
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion

        #region SetDataReader(编辑器-设置为默认显示)
        /// <summary>
        /// SetDataReader(编辑器-设置为默认显示)
        /// </summary>
        private void SetDataReader()
        {
            try
            {
                // Clears all controls with empty watermarks. It does not reset _Item, so callers
                // that need that reset set it themselves.
                SetTargetInfo(default);

                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Text = "";
                    TextBox_OcpcBid.Text = "";
                    TextBox_Name.Watermark = "";
                    TextBox_OcpcBid.Watermark = "";
                    JwGroupBox_EquipmentType.SetSelectedNone();
                    JwGroupBox_DeepTransTypeMode.SetSelectedNone();
                    JwGroupBox_OcpcBidType.SetSelectedNone();
                    ComboBox_DataFlow.SelectedItem = null;
                    ComboBox_transType.SelectedItem = null;
                    ComboBox_DeeptransType.SelectedItem = null;
                    Button_SelectPlan.Content = _Default;
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        #endregion

    }
}
