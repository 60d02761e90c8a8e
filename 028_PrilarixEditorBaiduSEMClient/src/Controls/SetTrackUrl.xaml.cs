/*
 * Lets the user build a tracking URL from a base URL, ticked system conversion-code checkboxes and
 * editable parameter rows, and shows the assembled URL in a live preview. Six template sections
 * per ELocalMateriayType are kept in an INI file. The constructor reads those templates, writing a
 * default set when none can be read, binds them to Combobox_Template and applies any template
 * passed in. Most edits then go through TargetURL, which rebuilds the preview from the current
 * control state. LoadTemplate copies that state back into the selected template object in place,
 * and both the save button and the IResultFilter result depend on it. Requests to add or remove
 * parameter rows arrive through events on the SetURlCondition type, which are hooked while the
 * control is loaded and released when it unloads.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Common;

using log4net;

using System.Data;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
using EURLEditOpt = Prilarix.ExControl.EURLEditOpt;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// SetTrackUrl.xaml 的交互逻辑
    /// </summary>
    public partial class SetTrackUrl : UserControlPopup, IResultFilter<MConditionTemplate>
    {
        #region 成员变量

        /// <summary>
        /// Only GetPath reads this. While it is 0, the per-user folder level is left out of the
        /// template file path.
        /// </summary>
        private long UserID = 0;
        private string strDirUserId;
        /// <summary>
        /// Holds the last custom parameter row that LoadTemplate accepted into the template.
        /// GetTemp returns it, and it keeps its earlier value when no row qualifies.
        /// </summary>
        private MConditionItem m_MConditionItem = new MConditionItem();
        /// <summary>
        /// 批量关键词类型
        /// </summary>
        ELocalMateriayType m_ELocalMateriayType;

        /// <summary>
        /// 数据对象,请使用Data.Result体系的类,可以在回调中获取数据
        /// </summary>
        private Result<MConditionTemplate> result = new Result<MConditionTemplate>();

        StringBuilder stringBuilder = new StringBuilder();

        #endregion

        #region 构造函数

        /// <summary>
        /// Only initializes the XAML. Unlike the other constructor, it fills no target list, loads
        /// no templates and hooks no events, so the preview and the row add and remove buttons stay
        /// inactive.
        /// </summary>
        public SetTrackUrl()
        {
            strDirUserId = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. The target-column list and the material type must be in place before
        /// the templates are read and applied, and the events must be hooked before Templatememory
        /// fills the rows. Passing null for mConditionTemplate leaves the defaults chosen by
        /// Templatecreation.
        /// </summary>
        public SetTrackUrl(ELocalMateriayType mtype, MConditionTemplate mConditionTemplate)
        {
            strDirUserId = string.Empty;
            this.InitializeComponent();

            this.m_ELocalMateriayType = mtype;
            // Fills ComboBox_TarGet and selects its first entry. LoadTemplate later reads the
            // selected entry's Tag as the column list.
            SetToolTipDataSource(m_ELocalMateriayType);
            // Builds an initial preview from the empty inputs so the preview text is never blank.
            TargetURL();

            Label_ToolTip.MouseEnter += new MouseEventHandler(ToolTip_Hover);

            SetTrackUrl_Loaded(this, null); // 挂接静态事件
            Loaded += SetTrackUrl_Loaded; // 重新显示时恢复静态事件
            Unloaded += SetTrackUrl_Unloaded; // 关闭时释放静态事件
            // All five system-code checkboxes share one handler, which rewrites the selected
            // template from the UI and refreshes the preview.
            CheckBox_Pagenum.Click += new RoutedEventHandler(CheckBox_Click);
            CheckBox_Adposition.Click += new RoutedEventHandler(CheckBox_Click);
            CheckBox_Matchtype.Click += new RoutedEventHandler(CheckBox_Click);
            CheckBox_Creative.Click += new RoutedEventHandler(CheckBox_Click);
            CheckBox_Keywordid.Click += new RoutedEventHandler(CheckBox_Click);
            // Both radio buttons use the same handler, which checks RdButton_AppendURL to tell
            // which mode is now active.
            RdButton_AppendURL.Click += new RoutedEventHandler(RdButton_ReplaceURL_Click);
            RdButton_ReplaceURL.Click += new RoutedEventHandler(RdButton_ReplaceURL_Click);
            Button_SaveTemplate.Click += new RoutedEventHandler(Button_SaveTemplate_Click);
            TextBox_UlrInputBox.TextChanged += new TextChangedEventHandler(TextBox_TextChanged);
            Combobox_Template.Selected += new Action<JwComboBoxItem>(Combobox_Template_Selected);

            Combobox_Template.SelectedIndex = 0;
            // Reads the saved templates, or writes the default set, binds them to
            // Combobox_Template and selects index 0. Templatememory below may then move the
            // selection to the index stored in a passed-in template.
            Templatecreation();

            //如果有模板数据则为加载，否则用默认的
            Templatememory(mConditionTemplate);
        }

        /// <summary>
        /// The SetURlCondition events are subscribed on the type rather than on a row instance, so
        /// rows raise them to this control. The constructor calls this method directly so the rows
        /// work before the first Loaded event, and WPF raises Loaded again after the control is
        /// re-shown.
        /// </summary>
        private void SetTrackUrl_Loaded(object sender, RoutedEventArgs e)
        {
            // Removes any existing subscriptions first. Because the method runs from the
            // constructor and again on each Loaded, this stops the handlers being attached twice,
            // which would add two rows per click.
            SetTrackUrl_Unloaded(sender, e);
            SetURlCondition.AddCondition += new Action<object>(SetURlCondition_AddCondition);
            SetURlCondition.ReCondition += new Action<object>(SetURlCondition_ReCondition);
            SetURlCondition.Text_PN_Changed += new Action(SetURlCondition_Text_PN_Changed);
            SetURlCondition.ComboBox_Describe_Changed += new Action<object>(SetURlCondition_ComboBox_Describe_Changed);
        }

        /// <summary>
        /// Detaches the handlers when the popup closes so a closed popup no longer reacts to rows
        /// in other instances. Removing a newly created delegate works because delegates that share
        /// a target and method compare equal.
        /// </summary>
        private void SetTrackUrl_Unloaded(object sender, RoutedEventArgs e)
        {
            SetURlCondition.AddCondition -= new Action<object>(SetURlCondition_AddCondition);
            SetURlCondition.ReCondition -= new Action<object>(SetURlCondition_ReCondition);
            SetURlCondition.Text_PN_Changed -= new Action(SetURlCondition_Text_PN_Changed);
            SetURlCondition.ComboBox_Describe_Changed -= new Action<object>(SetURlCondition_ComboBox_Describe_Changed);
        }
        #endregion

        #region 事件，方法

        //保存模板
        private void Button_SaveTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // LoadTemplate returns null when reading the controls throws. In that case nothing
                // is written and no message is shown.
                MConditionTemplate mConditionTemplate = LoadTemplate();
                if (mConditionTemplate == null)
                    return;
                List<MConditionTemplate> lists = new List<MConditionTemplate>();
                lists.Add(mConditionTemplate);
                // Only the selected template is written. Its four INI keys are overwritten and the
                // other template sections in the file stay as they are.
                if (WriteConditionIni(lists) == true)
                {
                    JwMessageBox.ShowDialog(SR.保存成功, SR.KeyTip, false);
                }
                else
                {
                    JwMessageBox.ShowDialog(SR.保存失败, SR.KeyTip, false);
                }
            }
            catch (Exception ep)
            {
                log.Error(SR.保存模板文档失败, ep);
            }
        }

        /// <summary>
        /// 模板改变处理函数
        /// </summary>
        /// <param name="item"></param>
        private void Combobox_Template_Selected(JwComboBoxItem item)
        {
            try
            {
                // The template object travels with its combobox item and is read back from the
                // item's Tag. It is the same object LoadTemplate later edits in place.
                MConditionTemplate mConditionTemplate = (Combobox_Template.SelectedItem as JwComboBoxItem).Tag as MConditionTemplate;

                if (mConditionTemplate == null)
                    return;

                // The save button is hidden while the template whose name equals SR.系统模板 is
                // selected, so that one is only written when the defaults are created.
                if (mConditionTemplate.TanplateName == SR.系统模板)
                {
                    Button_SaveTemplate.Visibility = Visibility.Hidden;
                }
                else
                {
                    Button_SaveTemplate.Visibility = Visibility.Visible;
                }
                // TemplateRecall rebuilds the rows and checkboxes from the chosen template first,
                // so the preview that follows reflects that template.
                TemplateRecall(mConditionTemplate);
                TargetURL();
            }
            catch (Exception ex)
            {

                log.Error(SR.模板改变处理失败, ex);
            }
        }

        /// <summary>
        /// 点击“当前替换URL/追加URL”按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdButton_ReplaceURL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // In append mode the typed text is kept but locked. Switching to replace mode
                // clears it so a new target URL can be typed.
                if (RdButton_AppendURL.IsChecked == true)
                {
                    TextBox_UlrInputBox.IsEnabled = false;
                }
                else
                {
                    TextBox_UlrInputBox.Text = string.Empty;
                    TextBox_UlrInputBox.IsEnabled = true;
                }
                TargetURL();
            }
            catch (Exception ex)
            {
                log.Error(SR.点击当前替换URL追加URL按钮处理失败, ex);
            }
        }

        /// <summary>
        /// 目的UR外链
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Each keystroke rebuilds the whole preview rather than patching it.
                TargetURL();
            }
            catch (Exception ex)
            {

                log.Error(SR.目的外链失败, ex);
            }
        }

        /// <summary>
        /// 关于"?mediaType={mediaType}&pageNumber={pageNumber}&unit={adgroupid}&ad={creativeid}&keyword={keywordid}&wordType={matchType}&device={deviceType}&source={backMediaType}&pd={hourCode}&version={version}&sst0={sst0}&title={word}"信息的提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolTip_Hover(object sender, MouseEventArgs e)
        {
            try
            {
                // Closing the popup first makes every hover open it again, also when it is already
                // open.
                ToolTipPopup.IsOpen = false;
                ToolTipPopup.IsOpen = true;
            }
            catch (Exception ex)
            {

                log.Error(SR.关于url转换码的提示失败, ex);
            }
        }

        /// <summary>
        /// 系统转换码的选择按钮点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if(!(sender is CheckBox))
                return;
                MConditionTemplate mConditionTemplate = new MConditionTemplate();
                // The returned template is not used here. The call is made for its side effect of
                // rewriting the selected template's items from the current checkbox and row state.
                LoadTemplate();
                TargetURL();
            }
            catch (Exception ex)
            {
                log.Error(SR.系统转换码选择按钮点击处理失败, ex);
            }
        }

        /// <summary>
        /// 模板的记录
        /// </summary>
        /// <param name="mTemplate"></param>
        public void Templatememory(MConditionTemplate mTemplate)
        {

            // A null template is ignored, so the control keeps whatever Templatecreation selected.
            if (mTemplate != null)
            {
                //模板选择
                Combobox_Template.SelectedIndex = mTemplate.SelectIndex;

                //目标链接的fromat
                ComboBox_TarGet.SelectedIndex = mTemplate.UrlModelColumns;

                //编辑框
                TextBox_UlrInputBox.Text = mTemplate.TargetURL.ToString();

                //编码
                if (mTemplate.IsTransCode)
                {
                    JwButtonSwitch_Url.IsChecked = true;
                }
                else
                {
                    JwButtonSwitch_Url.IsChecked = false;
                }

                //转换方式
                if (mTemplate.URLModel.URLOpt == EURLEditOpt.替换URL)
                {
                    RdButton_ReplaceURL.IsChecked = true;
                }
                else if (mTemplate.URLModel.URLOpt == EURLEditOpt.追加URL)
                {
                    RdButton_AppendURL.IsChecked = true;
                    TextBox_UlrInputBox.IsEnabled = false;
                }

                // The rows are rebuilt from the template. Any system checkbox that no item names
                // keeps its current state, because this method only ticks boxes and never clears
                // them.
                Panel_Condition.Children.Clear();
                int k = 0;//记录自定义框计数
                //对content  SetURlCondition 赋值
                for (int i = 0; i < mTemplate.Conditionitems.Count; i++)
                {
                    // An item whose ParameterName equals a system checkbox's Tag ticks that box
                    // and raises k. It is matched by name whatever its SpellType is. Any other
                    // item becomes an editable row.
                    Boolean bSystemCheck = true;
                    //判断系统转换码有无对应值，有则选中，否则添加转换框
                    foreach (JwCheckBox jwCheckBox in WrapPanel_System.Children)
                    {
                        if (jwCheckBox.Tag.ToString() == mTemplate.Conditionitems[i].ParameterName)
                        {
                            bSystemCheck = false;
                            k++;
                            jwCheckBox.IsChecked = true;
                        }
                    }
                    if (bSystemCheck)
                    {
                        AddConditionRow(mTemplate.Conditionitems[i]);
                    }
                }

                // With no items, a blank row is added so there is something to edit.
                if (mTemplate.Conditionitems.Count == 0)
                {
                    SetURlCondition setURlConditionAdd1 = new SetURlCondition();
                    setURlConditionAdd1.Text_ParameterName.Text = null;
                    setURlConditionAdd1.ComboBox_Describe.SetSelectedByKey(null);
                    Panel_Condition.Children.Add(setURlConditionAdd1);
                }

                //判断条件数量与系统转换码选中数量是否相等
                if (mTemplate.Conditionitems.Count == k)
                {
                    SetURlCondition setURlConditionAdd2 = new SetURlCondition();
                    setURlConditionAdd2.Text_ParameterName.Text = null;
                    setURlConditionAdd2.ComboBox_Describe.SetSelectedByKey(null);
                    Panel_Condition.Children.Add(setURlConditionAdd2);
                }
                // Refreshes the preview to match everything applied above.
                TargetURL();
            }
        }

        /// <summary>
        /// Adds an editable row holding the item's parameter name, type and custom value.
        /// </summary>
        private void AddConditionRow(MConditionItem mConditionItem)
        {
            SetURlCondition setURlCondition = new SetURlCondition();
            setURlCondition.Text_ParameterName.Text = mConditionItem.ParameterName;
            // The type dropdown is chosen by the stored column name, not by position, so the entry
            // order can change without breaking saved templates.
            setURlCondition.ComboBox_Describe.SetSelectedByKey(mConditionItem.ParameterType.ColumnName);
            setURlCondition.Text_Custom.Text = mConditionItem.ParameterValue;
            Panel_Condition.Children.Add(setURlCondition);
        }


        #region UR变化处理函数
        private void SetURlCondition_Text_PN_Changed()
        {
            try
            {
                TargetURL();
            }
            catch (Exception ex)
            {
                log.Error(SR.传递参数UR变化失败, ex);
            }
        }
        #endregion

        /// <summary>
        /// 模板的创建,劣化为默认的默认为
        /// </summary>
        private void Templatecreation()
        {
            try
            {
                // The list is replaced by what ReadConditionIni returns. Only when nothing was
                // read does the default set get built and written to the file.
                List<JwComboBoxItem> jwComboBoxItems = new List<JwComboBoxItem>();
                List<MConditionTemplate> mConditionTemplates = new List<MConditionTemplate>();
                //加载模板
                mConditionTemplates = ReadConditionIni(m_ELocalMateriayType);
                if (mConditionTemplates.Count < 1)
                {
                    // The first default template uses the name SR.系统模板, which also hides the save
                    // button. Its section name is the material type followed by that same resource
                    // string, which matches the first section ReadConditionIni looks for.
                    MConditionTemplate mConditionTemplate = new MConditionTemplate();
                    mConditionTemplate.TanplateName = SR.系统模板;
                    mConditionTemplate.Section = m_ELocalMateriayType.ToString() + SR.系统模板;
                    mConditionTemplate.IsTransCode = true;
                    mConditionTemplates.Add(mConditionTemplate);
                    // Five custom templates are created, numbered 1 to 5. Each gets one empty
                    // condition item, so loading one gives the user an initial row. Their section
                    // names match those ReadConditionIni probes.
                    for (int i = 1; i <= 5; i++)
                    {
                        MConditionTemplate mConditionTemplatec = new MConditionTemplate()
                        {
                            TanplateName = SR.自定义模板 + i.ToString(),
                            Section = m_ELocalMateriayType.ToString() + SR.自定义模板 + i.ToString(),
                            IsTransCode = true
                        };
                        mConditionTemplates.Add(mConditionTemplatec);
                        MConditionItem mConditionItem = new MConditionItem();
                        mConditionTemplatec.Conditionitems.Add(mConditionItem);
                    }
                    // The defaults are written right away so the next read finds the file. The
                    // write result is not checked.
                    WriteConditionIni(mConditionTemplates);
                    Combobox_Template.SelectedIndex = 0;
                }

                Combobox_Template.DisplayMemberPath = SR.模板名称;

                // Each combobox item shows the template name and carries the template object
                // itself. The selection handler and LoadTemplate get the template from the
                // selected item's Tag.
                Combobox_Template.SetDataSource(mConditionTemplates.Select(x =>
                    new JwComboBoxItem(new KeyValueItem(x.TanplateName, x.TanplateName, x), null)));

                Combobox_Template.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                log.Error(SR.创建模板失败, ex);
            }
        }

        /// <summary>
        /// 读取模板列表
        /// </summary>
        /// <returns></returns>
        private List<MConditionTemplate> ReadConditionIni(ELocalMateriayType materiayType)
        {
            try
            {
                // Returns an empty list when the file does not exist. That empty list makes
                // Templatecreation write the defaults.
                List<MConditionTemplate> mConditionTemplates = new List<MConditionTemplate>();
                //获取ini路径
                string filePath = string.Empty;
                filePath = GetPath();

                //如果为空返回空
                if (filePath == string.Empty)
                {
                    // Returns null rather than an empty list when the path comes back empty.
                    return null;
                }
                if (System.IO.File.Exists(filePath))
                {
                    IniFileHelper fileIni = new IniFileHelper(filePath);
                    StringCollection strSections = new StringCollection();
                    // Six section names are probed in a fixed order: the material type followed by
                    // SR.系统模板, then the type followed by SR.自定义模板 and the numbers 1 to 5.
                    strSections.Add(materiayType.ToString() + SR.系统模板);//第一个配置将放入ini文档
                    for (int i = 1; i <= 5; i++)
                    {
                        strSections.Add(materiayType.ToString() + SR.自定义模板 + i.ToString());
                    }

                    if (strSections.Count > 0)
                    {
                        foreach (string s in strSections)
                        {
                            MConditionTemplate mConditionTemplate = new MConditionTemplate();
                            mConditionTemplate.Section = s;
                            // Condition items are stored as JSON under one key. A missing key
                            // reads as an empty string, which is then passed to the deserializer.
                            string strSuffixKeyWord = fileIni.ReadString(s, SR.Conditionitems, string.Empty);
                            mConditionTemplate.Conditionitems = MyJson.Deserialize<List<MConditionItem>>(strSuffixKeyWord);
                            // A missing IsTransCode key defaults to true, which matches the
                            // defaults Templatecreation writes.
                            mConditionTemplate.IsTransCode = fileIni.ReadBool(s, SR.IsTransCode, true);
                            mConditionTemplate.TanplateName = fileIni.ReadString(s, SR.模板名称, string.Empty);

                            //如果为空返回list
                            if (mConditionTemplate.TanplateName == string.Empty)
                            {
                                // Reading stops at the first section with no template name and
                                // returns what was gathered so far. If the first section has no
                                // name, the result is empty, which makes Templatecreation recreate
                                // the defaults.
                                return mConditionTemplates;
                            }

                            // The target URL is appended to the new template's builder instead of
                            // being assigned to it.
                            mConditionTemplate.TargetURL.Append(fileIni.ReadString(s, SR.TargetURL, string.Empty));

                            mConditionTemplates.Add(mConditionTemplate);
                        }
                    }
                }


                return mConditionTemplates;
            }
            catch (Exception ep)
            {

                log.Error(SR.读取模板列表失败, ep);
                return null;
            }



        }

        /// <summary>
        /// 保存模板列表
        /// </summary>
        /// <param name="mConditionTemplates"></param>
        private bool WriteConditionIni(List<MConditionTemplate> mConditionTemplates)
        {
            try
            {
                //获取ini路径
                string filePath = string.Empty;
                filePath = GetPath();

                //如果为空返回false
                if (filePath == string.Empty)
                {

                    return false;
                }
                // The path is not checked for an existing file before this, so a missing file can
                // be created by the first write.
                IniFileHelper fileIni = new IniFileHelper(filePath);
                // Only four keys are written per section: the name, the condition items as JSON,
                // IsTransCode and TargetURL. SelectIndex, UrlModelColumns, URLModel and IsConv are
                // not stored.
                foreach (MConditionTemplate mConditionTemplate in mConditionTemplates)
                {
                    fileIni.WriteString(mConditionTemplate.Section, SR.模板名称, mConditionTemplate.TanplateName);

                    fileIni.WriteString(mConditionTemplate.Section, SR.Conditionitems,
                        Prilarix.Common.MyJson.SerializeObject(mConditionTemplate.Conditionitems, ""));

                    fileIni.WriteString(mConditionTemplate.Section, SR.IsTransCode, mConditionTemplate.IsTransCode.ToString());

                    fileIni.WriteString(mConditionTemplate.Section, SR.TargetURL, mConditionTemplate.TargetURL.ToString());
                }

                return true;
            }
            catch (Exception ex)
            {

                log.Error(SR.保存模板列表失败, ex);
                return false;
            }
        }

        /// <summary>
        /// 获取地址
        /// </summary>
        /// <returns></returns>
        private string GetPath()
        {
            try
            {
                // The path is built as base directory, then SR.配置文件路径, then the user ID folder if
                // set, then SR.百度, then SR.SEM, then the file name SR.批量URL模板文档.
                string directoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SR.配置文件路径);
                directoryPath = Path.Combine(directoryPath, "");
                if (UserID != 0)
                {
                    directoryPath = Path.Combine(directoryPath, UserID.ToString());
                }
                directoryPath = Path.Combine(directoryPath, SR.百度);
                directoryPath = Path.Combine(directoryPath, SR.SEM);

                // Only the folder is created here. The file itself is created by the first write.
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                directoryPath = Path.Combine(directoryPath, SR.批量URL模板文档);

                return directoryPath;
            }
            catch (Exception ex)
            {
                log.Error(SR.获取批量URL模板文档地址失败, ex);
                return null;
            }
        }


        /// <summary>
        /// 读取当前配置
        /// </summary>
        /// <returns></returns>
        private MConditionTemplate LoadTemplate()
        {
            try
            {
                // The selected template is changed in place and then returned, so the cached
                // combobox item also holds the latest UI state. A later reselection of it in
                // TemplateRecall shows these edits even though they have not been saved.
                MConditionTemplate mConditionTemplate = ((Combobox_Template.SelectedItem as JwComboBoxItem).Tag as MConditionTemplate);
                mConditionTemplate.SelectIndex = Combobox_Template.SelectedIndex;
                mConditionTemplate.UrlModelColumns = ComboBox_TarGet.SelectedIndex;

                if (mConditionTemplate != null)
                {
                    //清空，为复制准备
                    mConditionTemplate.TargetURL.Clear();
                    // Both collections are emptied and refilled, so items removed in the UI do not
                    // survive. System-code items always come before custom rows.
                    mConditionTemplate.Conditionitems.Clear();

                    //替换
                    mConditionTemplate.URLModel.URLOpt = RdButton_ReplaceURL.IsChecked == true ? EURLEditOpt.替换URL : EURLEditOpt.追加URL;
                    // The selected target entry's Tag is taken as the list of SQL columns for the
                    // URL model.
                    JwComboBoxItem itemURL = ComboBox_TarGet.SelectedValue as JwComboBoxItem;
                    mConditionTemplate.URLModel.Columns = itemURL.Tag as List<SqlColumn>;

                    //编辑
                    mConditionTemplate.TargetURL.Append(TextBox_UlrInputBox.Text);

                    //转换码开关
                    mConditionTemplate.IsTransCode = (bool)JwButtonSwitch_Url.IsChecked;

                    //Conv开关
                    mConditionTemplate.IsConv = (bool)Tglbtn_Conv.IsChecked;

                    // When the Conv toggle is on, no condition items are collected at all.
                    // TargetURL also writes only SR.ConvId in that case.
                    if (!mConditionTemplate.IsConv)
                    {
                        //系统转换码
                        foreach (object o in WrapPanel_System.Children)
                        {
                            if (o.GetType() == typeof(JwCheckBox))
                            {
                                JwCheckBox oCheckBox = o as JwCheckBox;
                                if (oCheckBox.IsChecked == true)
                                {
                                    //构造ConditionItem
                                    MConditionItem tItem = new MConditionItem();
                                    // A system item stores the checkbox Tag as both its name and
                                    // its value and is marked 系统转换码. TemplateRecall uses that mark
                                    // to tick the box again instead of creating a row.
                                    tItem.ParameterName = oCheckBox.Tag.ToString();
                                    tItem.ParameterValue = oCheckBox.Tag.ToString();
                                    tItem.ParameterType.SpellType = ETrackSpellType.系统转换码;
                                    mConditionTemplate.Conditionitems.Add(tItem);
                                    mConditionTemplate.SystemCheck = true;
                                }
                            }
                        }

                        //传递参数
                        foreach (object o in Panel_Condition.Children)
                        {
                            if (o.GetType() == typeof(SetURlCondition))
                            {
                                SetURlCondition setURlCondition = o as SetURlCondition;
                                MConditionItem tItem = new MConditionItem();
                                MConditionType tType = new MConditionType();

                                tItem.ParameterName = setURlCondition.Text_ParameterName.Text;
                                JwComboBoxItem itemPT = setURlCondition.ComboBox_Describe.SelectedValue as JwComboBoxItem;
                                // Rows without a name or a selected type are skipped before
                                // anything is read from them.
                                if (itemPT == null || string.IsNullOrEmpty(tItem.ParameterName)) continue;

                                tType.ColumnName = itemPT.Key;
                                tType.SpellType = (ETrackSpellType)itemPT.Tag;

                                tItem.ParameterType = tType;
                                //如果是自定义类型，选择值，赋值
                                if (tItem.ParameterType.SpellType == ETrackSpellType.自定义)
                                {
                                    // Only custom-type rows take a value from Text_Custom. For
                                    // other types the value is left as the new item's default.
                                    tItem.ParameterValue = setURlCondition.Text_Custom.Text;
                                }

                                //是否无效条件？如果都为空,无效
                                if (tItem.ParameterType == null)
                                {
                                    continue;
                                }

                                if (tItem.ParameterName == String.Empty)
                                {
                                    continue;
                                }

                                // A row whose type is 无 is dropped.
                                if (tItem.ParameterType.SpellType == ETrackSpellType.无)
                                {
                                    continue;
                                }

                                //自定义值为空，则无效
                                if (tItem.ParameterType.SpellType == ETrackSpellType.自定义
                                    && (tItem.ParameterValue == String.Empty
                                    || string.IsNullOrEmpty(tItem.ParameterValue)))
                                {
                                    continue;
                                }

                                //获取参数，无效参数？
                                m_MConditionItem = tItem;
                                // Accepted rows keep the order they have in the panel.
                                // m_MConditionItem, set just above, ends up holding the last of
                                // them.
                                mConditionTemplate.Conditionitems.Add(tItem);
                            }
                        }
                    }
                }
                return mConditionTemplate;
            }
            catch (Exception ep)
            {

                log.Error(SR.当前配置失败, ep);
                return null;
            }
        }

        /// <summary>
        /// 模板内容回调
        /// </summary>
        /// <param name="mConditionTemplate"></param>
        private void TemplateRecall(MConditionTemplate mConditionTemplate)
        {
            try
            {
                // The rows are rebuilt from scratch. If no item yields a row (the template is
                // empty or holds only system-code items), one blank row is added so there is
                // always a row to edit.
                Panel_Condition.Children.Clear();

                foreach (MConditionItem mConditionItem in mConditionTemplate.Conditionitems)
                {
                    // A row is created for every item except system-code items, which are
                    // ticked in the checkbox panel below instead.
                    if (mConditionItem.ParameterType.SpellType == ETrackSpellType.系统转换码)
                        continue;
                    AddConditionRow(mConditionItem);
                }
                //如果条件为空
                if (Panel_Condition.Children.Count == 0)
                {
                    // The blank row has no name or type, so TargetURL and LoadTemplate both ignore
                    // it until it is filled in.
                    Panel_Condition.Children.Add(new SetURlCondition());
                }

                // Only the transcoding switch is restored here. The replace or append choice and
                // the URL text are left as they are.
                JwButtonSwitch_Url.IsChecked = mConditionTemplate.IsTransCode;

                //系统选中动作
                foreach (object obj in WrapPanel_System.Children)
                {
                    if (obj.GetType() == typeof(JwCheckBox))
                    {
                        JwCheckBox objCheckBox = obj as JwCheckBox;
                        if (objCheckBox == null)
                        {
                            return;
                        }

                        // Each checkbox is cleared first and then ticked if any system-code item
                        // names it. The boxes therefore match the template exactly, unlike
                        // Templatememory, which only ticks.
                        objCheckBox.IsChecked = false;
                        foreach (var item in mConditionTemplate.Conditionitems)
                        {
                            if (item.ParameterType.SpellType == ETrackSpellType.系统转换码)
                                if (objCheckBox.Tag.ToString() == item.ParameterName)
                                {
                                    objCheckBox.IsChecked = true;
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(SR.模板内容回调失败, ex);
            }
        }

        /// <summary>
        /// 传递参数SelectionChanged处理函数
        /// </summary>
        /// <param name="sender"></param>
        private void SetURlCondition_ComboBox_Describe_Changed(object sender)
        {
            try
            {
                // Only the sender row is updated. The type is read from the selected item's Key
                // and Tag, with Tag cast to ETrackSpellType.
                SetURlCondition setURlCondition = sender as SetURlCondition;
                if (setURlCondition == null)
                    return;

                MConditionType conditionType = new MConditionType();

                JwComboBoxItem itemPT = setURlCondition.ComboBox_Describe.SelectedValue as JwComboBoxItem;
                if (itemPT == null)
                {
                    return;
                }

                conditionType.ColumnName = itemPT.Key;
                conditionType.SpellType = (ETrackSpellType)itemPT.Tag;

                //判断如果是自定义 则启用Text
                if (conditionType.SpellType == ETrackSpellType.自定义)
                {
                    setURlCondition.Text_Custom.Visibility = Visibility.Visible;
                }
                else
                {
                    setURlCondition.Text_Custom.Visibility = Visibility.Hidden;
                    // The text is cleared as well as hidden, so a value typed earlier cannot leak
                    // into the preview, which appends Text_Custom for custom rows only.
                    setURlCondition.Text_Custom.Text = "";
                }
            }
            catch (Exception ex)
            {
                log.Error(SR.传递参数SelectionChanged失败, ex);
            }
        }

        /// <summary>
        /// 目标链接组装
        /// </summary>
        private void TargetURL()
        {
            try
            {
                // Builds the preview only. Neither the template nor the file is changed here.
                StringBuilder sbTagetUrl = new StringBuilder(TextBox_UlrInputBox.Text);

                //URL拼接判断
                if (RdButton_AppendURL.IsChecked == true)
                {
                    // In append mode the SR.URL追加 suffix is added after the locked text before the
                    // scheme and separator checks.
                    sbTagetUrl.Append(SR.URL追加);
                }

                Regex regex = new Regex(SR.正则);

                if (!regex.IsMatch(sbTagetUrl.ToString()))
                {
                    // When the text does not match the SR.正则 pattern, the SR.HTTPS prefix is
                    // inserted at the front.
                    sbTagetUrl.Insert(0, SR.HTTPS);
                }

                // The query separator depends on the text built so far. If it has no SR.Question
                // yet, one is added to start the query. Otherwise SR.Et is added, so the new
                // parameters extend an existing query.
                if (!sbTagetUrl.ToString().Contains(SR.Question))
                {
                    sbTagetUrl.Append(SR.Question);
                }
                else
                {
                    sbTagetUrl.Append(SR.Et);
                }

                //是否有参数
                if (Tglbtn_Conv.IsChecked == true)
                {
                    // With Conv on, SR.ConvId is the only parameter written, and all system
                    // checkboxes and rows are ignored.
                    sbTagetUrl.Append(SR.ConvId);
                }
                else
                {
                    //系统转换码
                    int nIndex = 0;
                    foreach (object o in WrapPanel_System.Children)
                    {
                        if (o.GetType() == typeof(JwCheckBox))
                        {
                            JwCheckBox oCheckBox1 = o as JwCheckBox;
                            if (oCheckBox1.IsChecked == true)
                            {
                                // A SR.Et separator is written before every parameter except the
                                // first, so the first one follows the query separator directly.
                                if (nIndex != 0)
                                {
                                    sbTagetUrl.Append(SR.Et);
                                }

                                sbTagetUrl.Append(oCheckBox1.Tag);
                                sbTagetUrl.Append(SR.Equal);
                                // Each ticked box writes its Tag, SR.Equal, and then its Tag
                                // wrapped in SR.Left and SR.RightL. For ticked boxes tagged a and
                                // b, the output reads a, equal sign, the wrapped a, then SR.Et,
                                // then b, equal sign and the wrapped b.
                                sbTagetUrl.Append(SR.Left + oCheckBox1.Tag?.ToString() + SR.RightL);

                                // The box tagged SR.title also adds a second pair made of
                                // SR.WordCost, SR.Equal and SR.Word.
                                if (oCheckBox1.Tag.Equals(SR.title))
                                {
                                    sbTagetUrl.Append(SR.Et);
                                    sbTagetUrl.Append(SR.WordCost);
                                    sbTagetUrl.Append(SR.Equal);
                                    sbTagetUrl.Append(SR.Word);
                                }

                                nIndex++;
                            }
                        }
                    }

                    //传递参数
                    foreach (object o in Panel_Condition.Children)
                    {
                        if (o.GetType() == typeof(SetURlCondition))
                        {
                            SetURlCondition setURlCondition = o as SetURlCondition;
                            // Rows with an empty name write nothing. The name and SR.Equal are
                            // written before the type is checked, so a row without a selected type
                            // still shows its name in the preview.
                            if (setURlCondition.Text_ParameterName.Text != String.Empty)
                            {
                                if (nIndex != 0)
                                {
                                    sbTagetUrl.Append(SR.Et);
                                }

                                sbTagetUrl.Append(setURlCondition.Text_ParameterName.Text);
                                sbTagetUrl.Append(SR.Equal);

                                MConditionType conditionType = new MConditionType();

                                JwComboBoxItem itemPT = setURlCondition.ComboBox_Describe.SelectedValue as JwComboBoxItem;
                                if (itemPT == null)
                                    continue;

                                conditionType.ColumnName = itemPT.Key;
                                conditionType.SpellType = (ETrackSpellType)itemPT.Tag;
                                if (conditionType == null)
                                    continue;

                                //如果是自定义类型 拼接自定义值
                                if (conditionType.SpellType == ETrackSpellType.自定义)
                                {
                                    // Only custom rows get a value after the equal sign. For other
                                    // types the value is left empty in the preview.
                                    sbTagetUrl.Append(setURlCondition.Text_Custom.Text);
                                }
                            }
                        }
                        nIndex++;
                    }


                }
                // The finished string is shown in TextBlock_Preview. It is rebuilt from scratch on
                // every call.
                TextBlock_Preview.Text = sbTagetUrl.ToString();
            }
            catch (Exception ex)
            {

                log.Error(SR.目标链接组装失败, ex);
            }
        }

        /// <summary>
        /// 构造SetToolTipDataSource
        /// </summary>
        /// <param name="type"></param>
        private void SetToolTipDataSource(ELocalMateriayType type)
        {
            // The list for this ELocalMateriayType comes from CommonDataSource.GetUrlForConvList.
            // The first entry is selected, and LoadTemplate reads the selected entry's Tag.
            InvokeHelper.Invoke(() =>
            {
                ComboBox_TarGet.ItemsSource = CommonDataSource.GetUrlForConvList(type);
                ComboBox_TarGet.SelectedIndex = 0;
            }, null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// AddClick回调
        /// </summary>
        /// <param name="obj"></param>
        private void SetURlCondition_AddCondition(object obj)
        {
            // The new row is blank. When the panel reaches 10 rows, the add button is hidden on
            // every row so no further rows can be added this way.
            SetURlCondition setURlCondition = new SetURlCondition();
            Panel_Condition.Children.Add(setURlCondition);
            if (Panel_Condition.Children.Count == 10)
            {
                foreach (object o in Panel_Condition.Children)
                {
                    if (o.GetType() == typeof(SetURlCondition))
                    {
                        SetURlCondition setURlCondition1 = o as SetURlCondition;
                        setURlCondition1.Button_Add.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        /// <summary>
        /// RemoveAt回调
        /// </summary>
        /// <param name="obj"></param>
        private void SetURlCondition_ReCondition(object obj)
        {
            SetURlCondition setURlCondition = obj as SetURlCondition;
            if (setURlCondition == null)
                return;

            // The last remaining row is reset rather than removed, so the panel never becomes
            // empty. Its name, type and custom value are cleared and the custom box is hidden.
            if (Panel_Condition.Children.Count == 1)
            {
                setURlCondition.Text_ParameterName.Clear();
                setURlCondition.ComboBox_Describe.SelectedIndex = -1;
                setURlCondition.Text_Custom.Visibility = Visibility.Hidden;
                setURlCondition.Text_Custom.Clear();
                return;
            }

            Panel_Condition.Children.Remove(setURlCondition);
            // After a removal the count is below 10, so the add buttons are shown again. For
            // example, removing one of 10 rows leaves 9, and all 9 get their button back.
            if (Panel_Condition.Children.Count != 10)
            {
                foreach (object o2 in Panel_Condition.Children)
                {
                    if (o2.GetType() == typeof(SetURlCondition))
                    {
                        SetURlCondition setURlCondition2 = o2 as SetURlCondition;
                        setURlCondition2.Button_Add.Visibility = Visibility.Visible;
                    }
                }
            }
        }


        #endregion

        #region 公开属性、方法
        /// <summary>
        /// 获取条件
        /// </summary>
        /// <returns></returns>
        public MConditionItem GetTemp()
        {

            // Returns the last custom row accepted by the most recent LoadTemplate call. Before
            // any call it is the empty item created with the field.
            return m_MConditionItem;
        }


        /// <summary>
        /// Wraps the template data as used by the Data.Result types. The setter is private, so only
        /// this class can replace the instance.
        /// </summary>
        public Result<MConditionTemplate> Result
        {
            get
            {
                return result;
            }
            private set
            {
                result = value;
            }
        }

        public Result<MConditionTemplate> GetValue()
        {
            // Reads the current controls into the selected template through LoadTemplate. If that
            // fails, LoadTemplate returns null and the null is wrapped in the success result.
            MConditionTemplate mConditionTemplate = LoadTemplate();
            return Result.Success(mConditionTemplate);
        }

        public override IResult ResultFilter()
        {
            // This is the IResultFilter entry point that hands the popup's current template to its
            // caller.
            return this.GetValue();
        }

        public void SetValue(MConditionTemplate data)
        {

        }
        #endregion
    }
}
