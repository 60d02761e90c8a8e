/*
 * Lets the user build a tracking URL template: a target URL, a replace-or-append mode, system
 * parameter check boxes and up to ten name/column/custom-value condition rows, with a live preview
 * of the resulting URL. Templates are six INI sections per material type, loaded into
 * Combobox_Template as tagged MConditionTemplate objects, and choosing one rebuilds the rows and
 * check boxes from its condition items. GetTemplate writes the current controls back into the
 * selected template object, and the Save button persists it while GetValue/ResultFilter hand it to
 * the caller. Row add, remove, rename and column change arrive through static SetURlCondition
 * events, so this control subscribes on Loaded and detaches on Unloaded and when its value is
 * taken. Almost every change ends in AmendTheUrlForPreview, which rebuilds the preview text from
 * the controls rather than from the template object.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using EURLEditOpt = Prilarix.ExControl.EURLEditOpt;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// SetTrackUrl.xaml 的交互逻辑
    /// </summary>
    public partial class SetTrackUrl : UserControlPopup, IResultFilter<MConditionTemplate>
    {
        #region 变量
        /// <summary>
        /// 配置文件目录的子目录ID
        /// </summary>
        long CID = 0;

        /// <summary>
        /// 用于判断追踪模版条件是否相等，只有当条件改变之后才会保存追踪模版
        /// </summary>
        private MConditionItem _Order = new MConditionItem();

        /// <summary>
        /// 右键菜单类型
        /// </summary>
        private ELocalMateriayType _Type;

        /// <summary>
        /// URL预览的数据类型
        /// </summary>
        private StringBuilder _urlBuilder = new StringBuilder();

        #endregion

        #region 公开属性
        /// <summary>
        /// 获取结果值
        /// </summary>
        public Result<MConditionTemplate> Result { get; private set; } = new Result<MConditionTemplate>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public SetTrackUrl()
        {
            // Only builds the XAML: no handlers, combobox data or template are attached, and _Type
            // keeps its default value.
            InitializeComponent();
        }

        /// <summary>
        /// 含参数构造函数
        /// </summary>
        /// <param name="mtype">左侧类型</param>
        public SetTrackUrl(ELocalMateriayType mtype, MConditionTemplate aMConditionTemplate = null)
        {
            // The order matters: the target list and a first preview are built before the handlers
            // are wired, then the template list is loaded, and only after that is the passed-in
            // template applied so its values override the defaults.
            InitializeComponent();
            _Type = mtype;
            // Fills ComboBox_TarGet for this type before anything reads its selected item;
            // GetTemplate reads its Tag as the column list.
            LoadConfig(_Type);
            AmendTheUrlForPreview();
            //给左侧菜单添加MouseEnter事件用于打开弹窗
            Label_ToolTip.MouseEnter += Label_ToolTip_MouseEnter;

            //给条件选择类添加增加事件、记忆文本框的TextChange事件、下拉菜单的选择事件(在预览中生效)
            SetTrackUrl_Loaded(this, null);
            // Loaded runs SetTrackUrl_Loaded again each time the control is shown, since Unloaded
            // and GetValue remove the static subscriptions.
            Loaded += SetTrackUrl_Loaded; // 重新显示时恢复静态事件
            Unloaded += SetTrackUrl_Unloaded; // 关闭时释放静态事件
            // Each system check box only refreshes the preview; its checked state is read again
            // later by GetTemplate and AmendTheUrlForPreview.
            CheckBox_ClickID.Click += SystemCheckBox_CheckChanged;
            CheckBox_IP.Click += SystemCheckBox_CheckChanged;
            CheckBox_Deviceid.Click += SystemCheckBox_CheckChanged;
            CheckBox_Timestamp.Click += SystemCheckBox_CheckChanged;
            CheckBox_Creative.Click += SystemCheckBox_CheckChanged;
            CheckBox_KeywordID.Click += SystemCheckBox_CheckChanged;
            RdButton_AppendURL.Click += RadioButtonR_Click;
            RdButton_ReplaceURL.Click += RadioButtonR_Click;

            #region SaveTemplate按钮的点击事件
            Button_SaveTemplate.Click += Button_SaveTemplate_Click;
            #endregion

            // Any edit of the URL box, including text set by code in TemplateMemory or
            // RadioButtonR_Click, rebuilds the preview.
            TextBox_UlrInputBox.TextChanged += TextBox_UlrInputBox_TextChanged;

            //添加下拉菜单选择改变事件
            Combobox_Template.Selected += Combobox_Template_Selected;
            // Set before InitTemplateData supplies items; InitTemplateData sets index 0 again once
            // the data source exists.
            Combobox_Template.SelectedIndex = 0;

            //初始化下拉菜单数据源
            InitTemplateData();

            //显示传入的记忆
            TemplateMemory(aMConditionTemplate);
        }

        /// <summary>
        /// Subscribes this instance to the static SetURlCondition events, through which every
        /// condition row reports add, remove, name and column changes.
        /// </summary>
        private void SetTrackUrl_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first keeps the handlers from being attached twice, because the
            // constructor calls this method directly and Loaded calls it again; a double
            // subscription would add two rows per click.
            SetTrackUrl_Unloaded(sender, e);
            SetURlCondition.AddCondition += AddUrlCondition;
            SetURlCondition.ReCondition += ReCondition;
            SetURlCondition.Text_PN_Changed += SetURlCondition_Text_PN_Changed;
            SetURlCondition.ComboBox_Describe_Changed += ComboBox_SelectedChanged;
        }

        /// <summary>
        /// Removes the static subscriptions so that rows raising these events no longer reach a
        /// control that has been unloaded.
        /// </summary>
        private void SetTrackUrl_Unloaded(object sender, RoutedEventArgs e)
        {
            SetURlCondition.AddCondition -= AddUrlCondition;
            SetURlCondition.ReCondition -= ReCondition;
            SetURlCondition.Text_PN_Changed -= SetURlCondition_Text_PN_Changed;
            SetURlCondition.ComboBox_Describe_Changed -= ComboBox_SelectedChanged;
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// Save按鈕的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SaveTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //获取当前界面上的模版
                var T = GetTemplate();
                // GetTemplate returns null when no template item is selected or when reading the
                // controls throws; nothing is saved then.
                if (T == null)
                {
                    return;
                }
                // Only the selected template is written, to its own INI section, and only its
                // name, condition items, transcode flag and target URL reach the file.
                if (SaveConditionTemplate(new List<MConditionTemplate>() { T }))
                {
                    PopupHelper.ShowTopTip("保存成功", "tb_success", false);
                }
                else
                {
                    // A false result comes from SaveConditionTemplate catching an exception or
                    // getting an empty path.
                    PopupHelper.ShowTopTip("保存失败", "tb_success", false);
                }

            }
            catch (Exception ex)
            {
                Logger.Err.Error("保存追踪模版是出现异常", ex);
            }
        }

        /// <summary>
        /// ComboBox下拉菜单选择事件用于切换记忆中的数据
        /// </summary>
        /// <param name="obj"></param>
        private void Combobox_Template_Selected(JwComboBoxItem obj)
        {
            try
            {
                // The argument is not used; the template is read from the Tag of the selected
                // item, which is the MConditionTemplate placed there by InitTemplateData.
                var NewT = (Combobox_Template.SelectedItem as JwComboBoxItem).Tag as MConditionTemplate;
                if (NewT == null)
                {
                    return;
                }
                // The template named exactly "追踪模版", the first of the six defaults, hides the Save
                // button, so only the numbered templates can be saved from here.
                if (NewT.TanplateName == "追踪模版")
                {
                    Button_SaveTemplate.Visibility = Visibility.Hidden;
                }
                else
                {
                    Button_SaveTemplate.Visibility = Visibility.Visible;
                }
                // Rebuilds the condition rows and system check boxes from the chosen template,
                // replacing whatever was on screen.
                AddTemplateToConfig(NewT);

                //刷新预览
                AmendTheUrlForPreview();

            }
            catch (Exception ex)
            {
                Logger.Err.Error("拷贝JWComboBoxItemItem内容时发生异常", ex);
            }
        }

        /// <summary>
        /// 替换/追加URL单选按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonR_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Append mode locks the URL box and keeps its text; the preview then adds the
                // {LinkedString} placeholder after it.
                if (RdButton_AppendURL.IsChecked == true)
                {
                    TextBox_UlrInputBox.IsEnabled = false;
                }
                else
                {
                    // Replace mode clears the box so a new URL is typed; clearing it fires
                    // TextChanged and refreshes the preview before the explicit call below.
                    TextBox_UlrInputBox.Text = string.Empty;
                    TextBox_UlrInputBox.IsEnabled = true;
                }

                AmendTheUrlForPreview();
            }
            catch (Exception ex)
            {
                Logger.Err.Error("右键菜单选中状态修改发生异常", ex);
            }
        }

        /// <summary>
        /// URLTextbox输入框的字符改变事件，用于URL预览变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_UlrInputBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                AmendTheUrlForPreview();
            }
            catch (Exception ex)
            {
                Logger.Err.Error("url输入框字符改变事件发生异常", ex);
            }
        }

        /// <summary>
        /// 鼠标进入左菜单的事件用于弹出框的打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_ToolTip_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                // Setting IsOpen to false first makes an already open popup close and open again
                // on every mouse entry.
                ToolTipPopup.IsOpen = false;
                ToolTipPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                Logger.Err.Error("左边菜单鼠标划入事件发生异常，用于右侧弹出层打开", ex);
            }
        }

        /// <summary>
        ///checkbox改变的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemCheckBox_CheckChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only CheckBox senders go on; any other sender leaves the preview as it was.
                if (!(sender is System.Windows.Controls.CheckBox CheckB))
                {
                    return;
                }
                
                MConditionTemplate _ConditionTemplate = new MConditionTemplate();
                // GetTemplate writes the current controls into the selected template object and
                // updates _Order, so a check box click also changes the in-memory template.
                var _IT = GetTemplate();
                AmendTheUrlForPreview();
            }
            catch (Exception ex)
            {
                Logger.Err.Error("checkbox改变的点击事件发生异常", ex);
            }
        }

        /// <summary>
        /// 下拉菜单选择后页面元素随着改变
        /// </summary>
        /// <param name="sender"></param>
        private void ComboBox_SelectedChanged(object sender)
        {
            try
            {
                var CB = sender as SetURlCondition;
                if (CB == null)
                {
                    return;
                }
                MConditionType TheChange = new MConditionType();
                // With no column chosen, the custom text box keeps its visibility and the preview
                // is not refreshed.
                var _SelectedItem = CB.ComboBox_Describe.SelectedValue as JwComboBoxItem;
                if (_SelectedItem == null)
                {
                    return;
                }
                TheChange.ColumnName = _SelectedItem.Key;
                TheChange.SpellType = (ETrackSpellType)_SelectedItem.Tag;
                // The Tag of each column item holds its ETrackSpellType; only Custom rows show the
                // free-text value box, whose text becomes the parameter value.
                if (TheChange.SpellType == ETrackSpellType.Custom)
                {
                    CB.Text_Custom.Visibility = Visibility.Visible;
                }
                else
                {
                    CB.Text_Custom.Visibility = Visibility.Hidden;
                }

                AmendTheUrlForPreview();

            }
            catch (Exception ex)
            {
                Logger.Err.Error("下拉菜单选择后页面元素随着改变时发生异常", ex);
            }
        }

        /// <summary>
        /// 根据传入模版配置数据显示
        /// </summary>
        /// <param name="mTemplate"></param>
        public void TemplateMemory(MConditionTemplate mTemplate)
        {
            // A null template leaves the defaults chosen by InitTemplateData on screen.
            if (mTemplate != null)
            {
                //记忆中的追踪模版id
                if (mTemplate != null)
                {
                    // Picks the remembered template first, then overwrites the switch, target,
                    // URL, mode and rows with the remembered values.
                    Combobox_Template.SelectedIndex = mTemplate.TemplateSelectedIndex;
                }
                //是否带参数访问
                if (mTemplate.IsTransCode)
                {
                    JwButtonSwitch_Url.IsChecked = true;
                }
                else
                {
                    JwButtonSwitch_Url.IsChecked = false;
                }
                ComboBox_TarGet.SelectedIndex = mTemplate.TargeturlSelectedIndex;
                // TargetURL is a StringBuilder, so its text is copied into the box; this also
                // fires TextChanged.
                TextBox_UlrInputBox.Text = mTemplate.TargetURL.ToString();
                // Only the Append case disables the URL box; the Replace case leaves it enabled.
                if (mTemplate.URLModel.URLOpt == EURLEditOpt.Replace)
                {
                    RdButton_ReplaceURL.IsChecked = true;
                }
                else if (mTemplate.URLModel.URLOpt == EURLEditOpt.Append)
                {
                    RdButton_AppendURL.IsChecked = true;
                    TextBox_UlrInputBox.IsEnabled = false;
                }
                // Rows are rebuilt from the remembered items: Custom items keep their value text,
                // SystemParams items only tick the matching check box, and every other type gets a
                // row with name and column but no value.
                Panel_Condition.Children.Clear();
                //用于显示记忆中的指定替换条件
                for (int i = 0; i < mTemplate.Conditionitems.Count; i++)
                {
                    switch (mTemplate.Conditionitems[i].ParameterType.SpellType)
                    {
                        case ETrackSpellType.Custom:
                            SetURlCondition CateoryCondition = new SetURlCondition();
                            CateoryCondition.Text_ParameterName.Text = mTemplate.Conditionitems[i].ParameterName;
                            CateoryCondition.ComboBox_Describe.SetSelectedByKey(mTemplate.Conditionitems[i].ParameterType.ColumnName);
                            CateoryCondition.Text_Custom.Text = mTemplate.Conditionitems[i].ParameterValue;
                            Panel_Condition.Children.Add(CateoryCondition);
                            break;
                        // Matches a check box by its Tag against the parameter name; check boxes
                        // not named in the template keep their current state here.
                        case ETrackSpellType.SystemParams:
                            foreach (JwCheckBox checkBox in WrapPanel_System.Children)
                            {
                                if (checkBox.Tag.ToString() == mTemplate.Conditionitems[i].ParameterName)
                                {
                                    checkBox.IsChecked = true;
                                }
                            }
                            break;
                        default:
                            SetURlCondition enumCondition = new SetURlCondition();
                            enumCondition.Text_ParameterName.Text = mTemplate.Conditionitems[i].ParameterName;
                            enumCondition.ComboBox_Describe.SetSelectedByKey(mTemplate.Conditionitems[i].ParameterType.ColumnName);
                            Panel_Condition.Children.Add(enumCondition);
                            break;
                    }
                }
                // The panel always ends with at least one row, so the user has a row to type into
                // and ReCondition has one to clear.
                if (Panel_Condition.Children.Count == 0)
                {
                    Panel_Condition.Children.Add(new SetURlCondition());
                }
                // Ten rows is the limit; at exactly ten, every row's Add button is hidden.
                if (Panel_Condition.Children.Count == 10)
                {
                    foreach (var item in Panel_Condition.Children)
                    {
                        if (item.GetType() == typeof(SetURlCondition))
                        {
                            SetURlCondition _SetURlCondition = item as SetURlCondition;
                            _SetURlCondition.Button_Add.Visibility = Visibility.Hidden;
                        }
                    }
                }

                AmendTheUrlForPreview();

            }
        }

        /// <summary>
        /// 获取Order中保存的数据，
        /// 用于文本框image改变后修改Order中的内容，使Result中的数据正确
        /// </summary>
        /// <returns></returns>
        public MConditionItem GetTemp()
        {
            // Returns the last condition row accepted by the most recent GetTemplate call, or an
            // empty item if none has been accepted yet.
            return _Order;
        }

        #endregion

        #region 公开函数
        /// <summary>
        /// 获取当前的Order数据
        /// </summary>
        /// <returns></returns>
        public Result<MConditionTemplate> GetValue()
        {
            // The template is read first, then the static row events are detached so that later
            // row changes no longer reach this control; Loaded attaches them again if it is shown
            // once more.
            var _MConditionTemplate = GetTemplate();
            //指向改变时，后续就不再生效
            SetURlCondition.AddCondition -= AddUrlCondition;
            SetURlCondition.ReCondition -= ReCondition;
            SetURlCondition.Text_PN_Changed -= SetURlCondition_Text_PN_Changed;
            SetURlCondition.ComboBox_Describe_Changed -= ComboBox_SelectedChanged;
            return Result.Success(_MConditionTemplate);
        }

        /// <summary>
        /// 过滤器
        /// </summary>
        /// <returns>返回结果:成功/失败,附带消息或异常</returns>
        public override IResult ResultFilter()
        {

            // Taking the filter result goes through GetValue, so it also detaches the row event
            // handlers.
            return GetValue();
        }
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MConditionTemplate data)
        {

        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 将本界面按钮与ComboBox元素保存到MConditionTemplate元素的实例中
        /// </summary>
        /// <returns></returns>
        private MConditionTemplate GetTemplate()
        {
            try
            {
                // The selected item's Tag is the same MConditionTemplate object held by the
                // combobox data, so every field set below changes that stored template directly.
                var _MConditionTemplate = (Combobox_Template.SelectedItem as JwComboBoxItem).Tag as MConditionTemplate;
                if (_MConditionTemplate == null) return null;
                _MConditionTemplate.TemplateSelectedIndex = Combobox_Template.SelectedIndex;
                _MConditionTemplate.TargeturlSelectedIndex = ComboBox_TarGet.SelectedIndex;
                // Both lists are emptied first so each call rebuilds them from the controls
                // instead of adding to the previous result.
                _MConditionTemplate.TargetURL.Clear();
                _MConditionTemplate.Conditionitems.Clear();

                // Any state other than Replace checked, including an undetermined radio button, is
                // stored as Append.
                _MConditionTemplate.URLModel.URLOpt = RdButton_ReplaceURL.IsChecked == true
                    ? EURLEditOpt.Replace
                    : EURLEditOpt.Append;

                var _SelectedItem1 = ComboBox_TarGet.SelectedValue as JwComboBoxItem;
                // The target combobox item's Tag carries the list of SQL columns for the chosen
                // target.
                _MConditionTemplate.URLModel.Columns = _SelectedItem1.Tag as List<SqlColumn>;

                _MConditionTemplate.TargetURL.Append(TextBox_UlrInputBox.Text);

                // The conversion toggle decides the whole parameter set: when it is on, no
                // condition items are collected and the preview uses only the {ADID}={!CID} pair.
                _MConditionTemplate.IsTransCode = (bool)JwButtonSwitch_Url.IsChecked;
                _MConditionTemplate.IsConv = Tglbtn_Conv.IsChecked.Value;

                if (!_MConditionTemplate.IsConv)
                {
                    // Each checked system box becomes a SystemParams item whose name and value are
                    // both its Tag, and SystemCheck is set to true; SystemCheck is not reset here
                    // when no box is checked.
                    foreach (var child in WrapPanel_System.Children)
                    {
                        if (child.GetType() == typeof(JwCheckBox))
                        {
                            var check = child as JwCheckBox;
                            if (check.IsChecked == true)
                            {
                                var _parameteritem = new MConditionItem()
                                {
                                    ParameterName = check.Tag.ToString(),
                                    ParameterValue = check.Tag.ToString()
                                };
                                _parameteritem.ParameterType.SpellType = ETrackSpellType.SystemParams;
                                _MConditionTemplate.Conditionitems.Add(_parameteritem);
                                _MConditionTemplate.SystemCheck = true;
                            }
                        }
                    }

                    // Rows follow the system items in panel order, so the condition list keeps the
                    // on-screen order.
                    foreach (var child in Panel_Condition.Children)
                    {
                        if (child.GetType() == typeof(SetURlCondition))
                        {
                            SetURlCondition aURlCondition = child as SetURlCondition;
                            MConditionItem item = new MConditionItem();
                            MConditionType _MConditionType = new MConditionType();

                            item.ParameterName = aURlCondition.Text_ParameterName.Text;
                            var _SelectedItem2 = aURlCondition.ComboBox_Describe.SelectedValue as JwComboBoxItem;
                            // A row with no column chosen or no parameter name is skipped
                            // entirely.
                            if (_SelectedItem2 == null || string.IsNullOrEmpty(item.ParameterName))
                            {
                                continue;
                            }
                            _MConditionType.ColumnName = _SelectedItem2.Key;
                            _MConditionType.SpellType = (ETrackSpellType)_SelectedItem2.Tag;

                            item.ParameterType = _MConditionType;
                            // Only Custom rows carry a value; for other types the value stays at
                            // the MConditionItem default and the column name says what to fill in.
                            if (item.ParameterType.SpellType == ETrackSpellType.Custom)
                            {
                                item.ParameterValue = aURlCondition.Text_Custom.Text;
                            }

                            // Category rows are never stored, even when complete.
                            if (item.ParameterType != null
                                && item.ParameterName != string.Empty
                                && item.ParameterType.SpellType != ETrackSpellType.Category)
                            {
                                // A Custom row is kept only if its custom text is not empty; every
                                // other type is kept as soon as it has a name and a column.
                                if (item.ParameterType.SpellType != ETrackSpellType.Custom
                                    || (!string.IsNullOrEmpty(item.ParameterValue)))
                                {
                                    // _Order ends up as the last row accepted in this pass, which
                                    // is what GetTemp returns.
                                    _Order = item;
                                    _MConditionTemplate.Conditionitems.Add(item);
                                }
                            }
                        }
                    }

                    // With no rows in the panel, a single empty item is stored.
                    if (Panel_Condition.Children.Count == 0)
                    {
                        var item = new MConditionItem();
                        _MConditionTemplate.Conditionitems.Add(item);
                    }
                }

                return _MConditionTemplate;
            }
            catch (Exception ex)
            {
                Logger.Err.Error("GetTemplate 发生异常", ex);
                return null;
            }
        }


        /// <summary>
        /// 加载追踪模版数据源
        /// </summary>
        /// <param name="MConditionTemplate"></param>
        private void AddTemplateToConfig(MConditionTemplate MConditionTemplate)
        {
            try
            {
                // Rows are rebuilt from scratch each time a template is chosen, so rows typed for
                // the previous template are discarded.
                Panel_Condition.Children.Clear();
                if (MConditionTemplate.Conditionitems.Count > 0)
                {
                    foreach (var Con in MConditionTemplate.Conditionitems)
                    {
                        bool flag = false;
                        // An item whose name matches a system check box Tag ticks that box and
                        // gets no row, whatever its spell type.
                        foreach (JwCheckBox checkBox in WrapPanel_System.Children)
                        {
                            if (checkBox.Tag.ToString() == Con.ParameterName)
                            {
                                checkBox.IsChecked = true;
                                flag = true;
                                break;
                            }
                        }
                        if (flag)
                        {
                            continue;
                        }
                        SetURlCondition _SetURlCondition = new SetURlCondition();
                        _SetURlCondition.Text_ParameterName.Text = Con.ParameterName;
                        _SetURlCondition.ComboBox_Describe.SetSelectedByKey(Con.ParameterType.ColumnName);
                        _SetURlCondition.Text_Custom.Text = Con.ParameterValue;
                        Panel_Condition.Children.Add(_SetURlCondition);
                    }
                    // When every item matched a check box, one empty row is still added so the
                    // panel is never empty.
                    if (Panel_Condition.Children.Count == 0)
                    {
                        //如果为空，则添加一个空的输入框
                        SetURlCondition _SetURlCondition = new SetURlCondition();
                        Panel_Condition.Children.Add(_SetURlCondition);
                    }
                }
                else
                {
                    SetURlCondition _SetURlCondition = new SetURlCondition();
                    Panel_Condition.Children.Add(_SetURlCondition);
                }

                //追踪模版参数是否带参数
                JwButtonSwitch_Url.IsChecked = MConditionTemplate.IsTransCode;
                //循环控件子控件
                foreach (var system in WrapPanel_System.Children)
                {
                    // The check boxes are reset and rechecked here, so the boxes ticked above stay
                    // ticked only when the matching item's spell type is SystemParams.
                    if (system.GetType() == typeof(JwCheckBox))
                    {
                        JwCheckBox checkBox = system as JwCheckBox;
                        if (checkBox == null)
                        {
                            return;
                        }
                        // Unchecking first clears boxes left over from the previously chosen
                        // template.
                        checkBox.IsChecked = false;
                        foreach (var Con in MConditionTemplate.Conditionitems)
                        {
                            if (Con.ParameterType.SpellType == ETrackSpellType.SystemParams && checkBox.Tag.ToString() == Con.ParameterName)
                            {
                                checkBox.IsChecked = true;
                            }
                        }
                    }
                }
                // A template with exactly ten rows hides every Add button, the same limit
                // AddUrlCondition applies.
                if (Panel_Condition.Children.Count == 10)
                {
                    foreach (var item in Panel_Condition.Children)
                    {
                        if (item.GetType() == typeof(SetURlCondition))
                        {
                            SetURlCondition _SetURlCondition = item as SetURlCondition;
                            _SetURlCondition.Button_Add.Visibility = Visibility.Hidden;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Err.Error("加载追踪模版数据源发生异常", ex);
            }
        }

        /// <summary>
        /// 初始化下拉菜单的显示 当_Type改变时调用
        /// </summary>
        /// <param name="aDataType"></param>
        private void LoadConfig(ELocalMateriayType aDataType)
        {
            //设置下拉菜单数据源
            InvokeHelper.Invoke(() =>
            {
                // The target choices depend on the material type passed in; index 0 is selected so
                // GetTemplate always finds a selected item with a column list.
                ComboBox_TarGet.ItemsSource = CommonDataSource.GetURLAddressingStrForType(aDataType);

                ComboBox_TarGet.SelectedIndex = 0;
            }, null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 条件减减操作
        /// </summary>
        /// <param name="sender"></param>
        private void ReCondition(object sender)
        {
            var CB = sender as SetURlCondition;
            if (CB == null)
            {
                return;
            }
            // The last remaining row is cleared instead of removed, so the panel always keeps one
            // row: the name, column selection and custom text are reset and the custom box hidden.
            if (Panel_Condition.Children.Count == 1)
            {
                CB.Text_ParameterName.Clear();
                CB.ComboBox_Describe.SelectedIndex = -1;
                CB.Text_Custom.Visibility = Visibility.Hidden;
                CB.Text_Custom.Clear();
                return;
            }
            else
            {
                // Removing a row brings the count below ten, so every row's Add button is shown
                // again.
                Panel_Condition.Children.Remove(CB);
                if (Panel_Condition.Children.Count != 10)
                {
                    foreach (var item in Panel_Condition.Children)
                    {
                        if (item.GetType() == typeof(SetURlCondition))
                        {
                            SetURlCondition _SetURlCondition = item as SetURlCondition;
                            _SetURlCondition.Button_Add.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            AmendTheUrlForPreview();
        }

        /// <summary>
        /// 条件增加操作
        /// </summary>
        /// <param name="sender"></param>
        private void AddUrlCondition(object sender)
        {
            // Each Add click appends one empty row; the preview is not refreshed because an empty
            // row adds no parameter.
            SetURlCondition _SetURlCondition = new SetURlCondition();
            Panel_Condition.Children.Add(_SetURlCondition);
            // When the tenth row is added, every row's Add button is hidden so no eleventh row can
            // be created from the buttons.
            if (Panel_Condition.Children.Count == 10)
            {
                foreach (var item in Panel_Condition.Children)
                {
                    if (item.GetType() == typeof(SetURlCondition))
                    {
                        SetURlCondition _SetURlCondition1 = item as SetURlCondition;
                        _SetURlCondition1.Button_Add.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        /// <summary>
        /// 刷新Preview中的URL
        /// </summary>
        private void AmendTheUrlForPreview()
        {
            try
            {
                // The preview is built from the controls, not from the template object, so it also
                // shows rows that GetTemplate would skip.
                StringBuilder sb = new StringBuilder(TextBox_UlrInputBox.Text);
                // In append mode the typed text is followed by the {LinkedString} placeholder,
                // which stands for the existing link the parameters are appended to.
                if (RdButton_AppendURL.IsChecked == true)
                {
                    sb.Append("{LinkedString}");
                }
                if (!new Regex(@"^https?://").IsMatch(sb.ToString()))
                {
                    sb.Insert(0, "https://");
                }
                if (!sb.ToString().Contains("?"))
                {
                    sb.Append(@"?");
                }
                else
                {
                    sb.Append("&");
                }
                if (Tglbtn_Conv.IsChecked == true)
                {
                    sb.Append(@"{ADID}={!CID}");
                }
                else
                {
                    // i counts entries written so far and decides whether a "&" separator comes
                    // first; it rises with each checked system box and with each panel child.
                    int i = 0;
                    foreach (var system in WrapPanel_System.Children)
                    {
                        if (system.GetType() == typeof(JwCheckBox))
                        {
                            JwCheckBox checkBox = system as JwCheckBox;
                            if (checkBox.IsChecked == true)
                            {

                                // With two boxes tagged A and B checked, the result is
                                // "A={A}&B={B}": each name is followed by the same name in braces
                                // as its placeholder.
                                if (i != 0)
                                {
                                    sb.Append("&");
                                }
                                sb.Append(checkBox.Tag);
                                sb.Append("=");
                                sb.Append(@"{" + checkBox.Tag?.ToString() + @"}");
                                // The SSPCtId box also adds an SSPAccountID pair carrying the
                                // {ADID} placeholder.
                                if (checkBox.Tag.Equals("SSPCtId"))
                                {
                                    sb.Append("&");
                                    sb.Append("SSPAccountID");
                                    sb.Append("=");
                                    sb.Append(@"{ADID}");
                                }
                                i++;
                            }

                        }
                    }
                    // Each named row adds "name=" and, for Custom rows, the custom text; other
                    // column types leave the value after "=" empty in the preview.
                    foreach (var child in Panel_Condition.Children)
                    {
                        if (child.GetType() == typeof(SetURlCondition))
                        {
                            SetURlCondition aURlCondition = child as SetURlCondition;
                            // Rows with an empty name add nothing but still advance i at the end
                            // of the loop, so a later named row gets a leading "&".
                            if (aURlCondition.Text_ParameterName.Text != string.Empty)
                            {
                                if (i != 0)
                                {
                                    sb.Append("&");
                                }
                                sb.Append(aURlCondition.Text_ParameterName.Text);
                                sb.Append("=");
                                MConditionType _MConditionType = new MConditionType();
                                var _SelectedItem = aURlCondition.ComboBox_Describe.SelectedValue as JwComboBoxItem;
                                // A named row with no column chosen still leaves "name=" in the
                                // text, and continue skips the i++ for that row.
                                if (_SelectedItem == null)
                                {
                                    continue;
                                }
                                _MConditionType.ColumnName = _SelectedItem.Key;
                                _MConditionType.SpellType = (ETrackSpellType)_SelectedItem.Tag;
                                if (_MConditionType.SpellType == ETrackSpellType.Custom)
                                {
                                    sb.Append(aURlCondition.Text_Custom.Text);
                                }
                            }
                        }
                        // i rises once per panel child, so with no system boxes checked, rows
                        // named p and q give "p=&q=".
                        i++;
                    }
                }
                // The preview is replaced only when the whole build succeeds; on an exception the
                // previous preview text stays.
                TextBlock_Preview.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                Logger.Err.Error("URL刷新预览发生异常", ex);
            }
        }
        #endregion

        #region 本地数据保存
        /// <summary>
        /// 追踪模版ini文件路径
        /// </summary>
        /// <returns></returns>
        private string GetFile()
        {
            try
            {
                // The file lives under the application's base directory at Config, then a folder
                // named after CID when CID is not 0, then CacheFile/TemplateTemp/TemplateData.ini.
                var configPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
                configPath = System.IO.Path.Combine(configPath, "");
                if (CID != 0)
                {
                    configPath = System.IO.Path.Combine(configPath, CID.ToString());
                }
                configPath = System.IO.Path.Combine(configPath, "CacheFile");
                configPath = System.IO.Path.Combine(configPath, "TemplateTemp");
                // The folder is created if missing, so callers may write the file right away; the
                // INI file itself is not created here.
                if (!System.IO.Directory.Exists(configPath))
                {
                    System.IO.Directory.CreateDirectory(configPath);
                }
                configPath = System.IO.Path.Combine(configPath, "TemplateData.ini");
                return configPath;
            }
            catch (Exception ex)
            {
                // On failure the path is null and the caller's own try block handles the result.
                Logger.Err.Error("获取追踪模版保存文件路径时发生异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 对资源追踪模版的操作
        /// </summary>
        /// <param name="a">将要初始化的ELocalMateriayType</param>
        /// <returns></returns>
        private List<MConditionTemplate> LoadConditionTemplateByEnum(ELocalMateriayType a)
        {
            try
            {
                List<MConditionTemplate> mTemplates = new List<MConditionTemplate>();
                string path = string.Empty;
                path = GetFile();
                if (path == string.Empty)
                {
                    return null;
                }
                //判断文件是否存在
                if (File.Exists(path))
                {
                    // Six fixed sections are read per material type: "<type>追踪模版" and the same
                    // with the suffixes 1 to 5, in that order, which is also the combobox order.
                    IniFileHelper iniFileHelper = new IniFileHelper(path);
                    //创建一个文件名字数组容器
                    System.Collections.Specialized.StringCollection SectionArray = new System.Collections.Specialized.StringCollection();
                    //默认追踪模版
                    SectionArray.Add(a.ToString() + "追踪模版");
                    //增加下拉菜单的5个 默认为追踪模版
                    for (int i = 1; i <= 5; i++)
                    {
                        SectionArray.Add(a.ToString() + "追踪模版" + i.ToString());
                    }
                    //判断是否有此文件容器
                    if (SectionArray.Count > 0)
                    {
                        //遍历容器里面内容
                        foreach (string strSection in SectionArray)
                        {
                            MConditionTemplate ory = new MConditionTemplate();
                            ory.Section = strSection;
                            //按各部分名字获取数据里面内容
                            string t = iniFileHelper.ReadString(strSection, "Conditionitems", string.Empty);
                            // Condition items are stored as JSON text under the Conditionitems key
                            // and turned back into a list here.
                            ory.Conditionitems = MyJson.Deserialize<List<MConditionItem>>(t);
                            // IsTransCode defaults to true when the key is missing.
                            ory.IsTransCode = iniFileHelper.ReadBool(strSection, "IsTransCode", true);
                            ory.TanplateName = iniFileHelper.ReadString(strSection, "TanplateName", string.Empty);
                            // Reading stops at the first section with no template name and returns
                            // only the templates read before it; a missing first section gives an
                            // empty list, which makes InitTemplateData write the defaults.
                            if (ory.TanplateName == string.Empty)
                            {
                                return mTemplates;
                            }
                            // Only the name, condition items, transcode flag and target URL come
                            // from the file; URL mode, columns and selected indices keep their
                            // MConditionTemplate defaults.
                            ory.TargetURL.Append(iniFileHelper.ReadString(strSection, "TargetURL", string.Empty));
                            mTemplates.Add(ory);
                        }
                    }
                }
                return mTemplates;
            }
            catch (Exception ex)
            {
                Logger.Err.Error("LoadConditionTemplateByEnum加载追踪模版时发生异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 追踪模版的修改
        /// </summary>
        /// <param name="al"></param>
        /// <returns></returns>
        private bool SaveConditionTemplate(List<MConditionTemplate> al)
        {
            try
            {
                string path = string.Empty;
                path = GetFile();
                if (path == string.Empty)
                {
                    return false;
                }
                //打开ini文件
                IniFileHelper iniFile = new IniFileHelper(path);
                // Each template overwrites the four keys of its own section; sections not in the
                // list stay as they are in the file.
                foreach (var a in al)
                {
                    // TanplateName must be written for every section, because loading stops at the
                    // first section without it.
                    iniFile.WriteString(a.Section, "TanplateName", a.TanplateName);
                    iniFile.WriteString(a.Section, "Conditionitems", MyJson.SerializeObject(a.Conditionitems, ""));
                    iniFile.WriteString(a.Section, "IsTransCode", a.IsTransCode.ToString());
                    iniFile.WriteString(a.Section, "TargetURL", a.TargetURL.ToString());
                }
                // Success means all writes returned without an exception.
                return true;
            }
            catch (Exception ex)
            {
                Logger.Err.Error("保存追踪模版保存到Config里面时发生异常", ex);
                return false;
            }

        }

        /// <summary>
        /// 初始化追踪模版数据源
        /// </summary>
        private void InitTemplateData()
        {
            try
            {
                List<JwComboBoxItem> jwComboBoxItems = new List<JwComboBoxItem>();
                List<MConditionTemplate> theData = new List<MConditionTemplate>();
                // A missing file or an empty first section gives an empty list, which triggers
                // creation of the defaults below.
                theData = LoadConditionTemplateByEnum(_Type);
                //标志位为空时需要进行初始化
                if (theData.Count < 1)
                {
                    // The first default uses the base name and its section without a suffix, has
                    // no condition items and transcode on.
                    var condition = new MConditionTemplate();
                    condition.TanplateName = "追踪模版";
                    condition.Section = _Type.ToString() + "追踪模版";
                    condition.IsTransCode = true;
                    theData.Add(condition);
                    // Five numbered defaults follow, each with one empty condition item, so a
                    // chosen numbered template starts with one empty row.
                    for (int i = 1; i <= 5; i++)
                    {
                        var template = new MConditionTemplate()
                        {
                            TanplateName = "追踪模版" + i.ToString(),
                            Section = _Type.ToString() + "追踪模版" + i.ToString(),
                            IsTransCode = true
                        };
                        theData.Add(template);
                        template.Conditionitems.Add(new MConditionItem());
                    }
                    // The defaults are written at once so the next load finds all six sections.
                    SaveConditionTemplate(theData);
                    Combobox_Template.SelectedIndex = 0;
                }
                Combobox_Template.DisplayMemberPath = "TanplateName";
                // Each combobox item shows the template name and keeps the MConditionTemplate
                // itself as its Tag, which GetTemplate and Combobox_Template_Selected read back.
                Combobox_Template.SetDataSource(theData.Select(a => new JwComboBoxItem(new KeyValueItem(a.TanplateName, a.TanplateName, a), null)));
                Combobox_Template.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logger.Err.Error("初始化追踪模版数据源发生异常", ex);
            }
        }
        #endregion

        #region  响应外部对菜单操作
        /// <summary>
        /// 监听参数文本框改变时刷新预览
        /// </summary>
        private void SetURlCondition_Text_PN_Changed()
        {
            try
            {
                // Called for every SetURlCondition row whose name text changes, because the event
                // is static and this control subscribes to it in SetTrackUrl_Loaded.
                AmendTheUrlForPreview();
            }
            catch (Exception ex)
            {
                Logger.Err.Error("参数文本框字符改变事件发生异常", ex);
            }
        }
        #endregion
    }
}
