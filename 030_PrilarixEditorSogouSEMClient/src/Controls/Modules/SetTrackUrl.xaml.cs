/*
 * Provides a popup for building a tracking URL template. The user picks a saved template, sets a
 * base URL, ticks system parameters and fills up to ten SetURlCondition rows, and every change
 * rebuilds a preview string in TextBlock_Preview. Templates are kept in one INI file per account,
 * one section per template, with the condition rows stored as JSON under a single key. The
 * constructor fills the target-column list, hooks the events, loads the templates and then
 * restores an earlier template if one is given. GetValue copies the UI back into the selected
 * template object and detaches the handlers that were attached to SetURlCondition's static events.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
    /// <summary>
    /// SetTrackUrl.xaml 的交互逻辑
    /// </summary>
    public partial class SetTrackUrl : UserControlPopup, IResultFilter<  MConditionTemplate>
    {
        /// <summary>
        /// When nonzero, GetEditorConfigPath adds this ID as a folder, so each account gets its own
        /// template file; at zero the file sits directly under the CONFIG folder.
        /// </summary>
        private long _AccountID = 0;
        /// <summary>
        /// Holds the last condition row that SaveTemplateData accepted from Panel_Condition;
        /// GetTemp returns it.
        /// </summary>
        private MConditionItem templateItem = new MConditionItem();// 广告编辑用到系统参数设置
        /// <summary>
        /// Material type passed to the constructor; it prefixes every INI section name and selects
        /// the column source for ComboBox_TarGet.
        /// </summary>
        private ELocalMateriayType mType;

        // 创建结果对象
        private StringBuilder urlBuilder = new StringBuilder(); // 目前废弃
        /// <summary>
        /// Backing field for the Result property.
        /// </summary>
        private Result<MConditionTemplate> result = new Result<MConditionTemplate>();

        // 加载组件
        public SetTrackUrl()
        {

            // Only builds the XAML controls; none of the event wiring, template loading or preview
            // setup in the other constructor happens here.
            InitializeComponent();
            
        }

        // 加载组件
        public SetTrackUrl(ELocalMateriayType mtype, MConditionTemplate aMConditionTemplate = null)
        {
            // Must run first, because every following step reads or writes named controls from the
            // XAML.
            InitializeComponent();
            mType = mtype;
            // 数据初始化
            InitializeComparisonData(mType); 
            // 初始化数据
            SetURlCondition_TargetUrl(); 

            // 绑定模板数据
            Label_ToolTip.MouseEnter += Label_ToolTip_MouseEnter; // 显示提示ToolTip
            // These handlers are attached to static events on SetURlCondition, so they are shared
            // by every instance. SetTrackUrl_Loaded attaches them and SetTrackUrl_Unloaded, also
            // called from GetValue, detaches them. Any new subscription there needs a matching
            // removal in SetTrackUrl_Unloaded, or handlers from closed dialogs stay attached and
            // keep firing.
            SetTrackUrl_Loaded(this, null);
            // Loaded can fire again when the control is shown again; SetTrackUrl_Loaded detaches
            // before it attaches, so this repeat call does not double the handlers.
            Loaded += SetTrackUrl_Loaded; // 重新显示时恢复静态事件
            // Detaching on Unloaded keeps the static events from calling back into a dialog that
            // has closed.
            Unloaded += SetTrackUrl_Unloaded; // 关闭时释放静态事件

            // All four system checkboxes share one handler, which copies the UI into the selected
            // template and refreshes the preview.
            CheckBox_KeywordId.Click += CheckBox_KeywordId_Click; // 系统参数设置
            CheckBox_MatchType.Click += CheckBox_KeywordId_Click;
            CheckBox_Creative.Click += CheckBox_KeywordId_Click;
            CheckBox_Pagenum.Click += CheckBox_KeywordId_Click;

            // Both radio buttons share one handler; it reads RdButton_AppendURL to decide which
            // mode is active.
            RdButton_AppendURL.Click += RdButton_AppendURL_Click; // 修改原有追踪URL事件
            RdButton_ReplaceURL.Click += RdButton_AppendURL_Click;// 替换原有追踪URL事件

            Button_SaveTemplate.Click += Button_SaveTemplate_Click;// 保存模板

            // Every edit of the base URL rebuilds the preview.
            TextBox_UlrInputBox.TextChanged += TextBox_UlrInputBox_TextChanged; // URL变化事件
            // Choosing a template rebuilds the condition rows from it and refreshes the preview.
            Combobox_Template.Selected += Combobox_Template_Select; // 模板文件下拉项选择事件

            // 初始化模板
            Combobox_Template.SelectedIndex = 0;
            // LoadTemplate has to come before TemplateMemory, because TemplateMemory selects by
            // index into the list that LoadTemplate puts into Combobox_Template.
            LoadTemplate();
            // With a null argument nothing is restored, and the view keeps what the template
            // selection produced.
            TemplateMemory(aMConditionTemplate);
        }

        private void SetTrackUrl_Loaded(object sender, RoutedEventArgs e)
        {
            // Detaching first makes the attach repeatable: the constructor calls this method
            // directly and Loaded calls it again, and without the removal each handler would run
            // twice per event.
            SetTrackUrl_Unloaded(sender, e);
            SetURlCondition.AddCondition += SetURlCondition_AddCondition; // 增加条件事件
            SetURlCondition.ReCondition += SetURlCondition_ReCondition;// 移除条件事件
            SetURlCondition.Text_PN_Changed += SetURlCondition_Text_PN_Changed; // 修改追踪参数名称事件
            SetURlCondition.ComboBox_Describe_Changed += SetURlCondition_ComboBox_Describe_Changed;// 修改选择参数描述事件
        }

        /// <summary>
        /// Called from the Unloaded event and from GetValue; removing a delegate that is not
        /// attached leaves the event unchanged, so calling it twice does no harm.
        /// </summary>
        private void SetTrackUrl_Unloaded(object sender, RoutedEventArgs e)
        {
            SetURlCondition.AddCondition -= SetURlCondition_AddCondition;
            SetURlCondition.ReCondition -= SetURlCondition_ReCondition;
            SetURlCondition.Text_PN_Changed -= SetURlCondition_Text_PN_Changed;
            SetURlCondition.ComboBox_Describe_Changed -= SetURlCondition_ComboBox_Describe_Changed;
        }

        //保存成功提示
        private void Button_SaveTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SaveTemplateData writes the UI state into the template object held by the
                // selected combobox item and returns that object, or null if it threw.
                var tempTemplate = SaveTemplateData();
                if (tempTemplate == null)
                {
                    return;
                }
                // 保存模板
                var behaviors = new List<MConditionTemplate>();
                // Only the selected template is passed on, so the INI sections of the other
                // templates are not written by this save.
                behaviors.Add(tempTemplate);
                // The success message depends only on SaveTemplateFile returning true, which it
                // does once all keys are written without an exception.
                if (SaveTemplateFile(behaviors))
                {
                    JwMessageBox.ShowSuccess("设置追踪参数成功！");
                }
                else
                {
                    JwMessageBox.ShowError("设置追踪参数失败!");
                }

            }
            catch (Exception ex)
            {
                Logger.Error("保存模板失败", ex);
            }
        }

        //下拉项响应事件
        private void Combobox_Template_Select(JwComboBoxItem item)
        {
            try
            {
                // The item parameter is not used; the template comes from the combobox's current
                // selection.
                var tempTemplate = (Combobox_Template.SelectedItem as JwComboBoxItem).Tag as MConditionTemplate;
                if (tempTemplate == null)
                {
                    return;
                }
                // The 自定义 template hides the save button, so it can only be filled in and not
                // stored from this dialog.
                if (tempTemplate.TanplateName == "自定义")
                {
                    Button_SaveTemplate.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    Button_SaveTemplate.Visibility = System.Windows.Visibility.Visible;
                }
                // Rows and checkboxes are rebuilt before the preview, because
                // SetURlCondition_TargetUrl reads them.
                UpdateViewFromTemplate(tempTemplate);
                SetURlCondition_TargetUrl();

            }
            catch (Exception ex)
            {
                Logger.Error("模板加载错误!", ex);
            }
        }

        //重新设置URL响应事件,当文本框可用时，如果再次选择替换URL时将之清零,如果逐次选择替换时，不启用文本框
        private void RdButton_AppendURL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Append mode keeps the existing text but locks the box. Replace mode clears the
                // text and unlocks the box so a new base URL can be typed.
                if (RdButton_AppendURL.IsChecked == true)
                {
                    TextBox_UlrInputBox.IsEnabled = false;
                }
                else
                {
                    TextBox_UlrInputBox.Text = string.Empty;
                    TextBox_UlrInputBox.IsEnabled = true;
                }
                // The radio choice changes whether a "?" is added first, so the preview is
                // rebuilt.
                SetURlCondition_TargetUrl();

            }
            catch (Exception ex)
            {
                Logger.Error("切换URL错误！", ex);
            }
        }
        //监控目标Url文本变化的时候的响应函数
        private void TextBox_UlrInputBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SetURlCondition_TargetUrl();
            }
            catch (Exception ex)
            {
                Logger.Error("获取文本输入！", ex);
            }
        }

        //增加CHANGED滞后显示提示
        private void Label_ToolTip_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                // Closing before opening makes the popup appear again even when it is already
                // open.
                ToolTipPopup.IsOpen = false;// 方便重复弹出提示框
                ToolTipPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                Logger.Error("加载提示框错误", ex);
            }
        }

        /// <summary>
        /// 系统参数命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_KeywordId_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only checkbox senders are handled; the four system checkboxes are the only ones
                // wired to this method.
                if (!(sender is CheckBox))
                {
                    return;
                }
                var temp = new MConditionTemplate();
                // The return value is not kept. The call matters for its effect: it copies the
                // current checkboxes and rows into the selected template object in memory. Nothing
                // is written to the file here.
                temp = SaveTemplateData();
                SetURlCondition_TargetUrl();

            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }
        //修改参数名称后替换URL中对应名称的字符串
        private void SetURlCondition_Text_PN_Changed()
        {
            try
            {
                // Renaming a parameter changes the "name=" part of the preview, so the preview is
                // rebuilt.
                SetURlCondition_TargetUrl();
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }



        // 加载模板列表
        private void LoadTemplate()
        {
            try
            {
                var items = new List<JwComboBoxItem>();
                var templateslist = new List<MConditionTemplate>();
                // Reads the six sections for this material type from the account's INI file; a
                // missing file gives an empty list.
                templateslist = GetTemplateBy(mType);

                // When nothing was read, a default set is built: one 自定义 template plus five
                // numbered ones. For a material type X the section names are X自定义 and X追踪参数1
                // through X追踪参数5.
                if (templateslist.Count < 1)
                {
                    var templateDefaultCustom = new MConditionTemplate();// 模板默认持久化文件

                    templateDefaultCustom.TanplateName = "自定义";
                    templateDefaultCustom.Section = mType.ToString() + "自定义";
                    templateDefaultCustom.IsTransCode = true;
                    templateslist.Add(templateDefaultCustom);

                    // i is raised inside the name expression, so the first numbered template gets
                    // 1. The check i < 5 fails after the fifth, which makes five templates
                    // numbered 1 to 5.
                    for (int i = 0; i < 5; )
                    {
                        var templateDefault = new MConditionTemplate();// 模板默认持久化文件
                        templateDefault.TanplateName = "追踪参数"+ (++i);
                        templateDefault.Section = mType.ToString() + "追踪参数" + i;
                        templateDefault.IsTransCode = true;
                        
                        // Each numbered default carries one empty condition item, so
                        // UpdateViewFromTemplate shows one blank row for it.
                        var item = new MConditionItem(); //完全就是用来占位的，没有什么实际的意义

                        templateDefault.Conditionitems.Add(item);
                        templateslist.Add(templateDefault);


                    }
                    //初始化模板参数文件句柄
                    SaveTemplateFile(templateslist);
                    Combobox_Template.SelectedIndex = 0;
                }

                //构建下拉项的嘛目标文件或默认搜索组合
                Combobox_Template.DisplayMemberPath = "TanplateName";
                // Each template becomes a combobox entry with its name as key and display text,
                // and the template object attached; later handlers read that object back through
                // the item's Tag.
                Combobox_Template.SetDataSource(
                           templateslist.Select(
                                t => new JwComboBoxItem(new KeyValueItem(t.TanplateName, t.TanplateName, t), null)));
                Combobox_Template.SelectedIndex = 0;


            }
            catch (Exception ex)
            {
                Logger.Error("模板初始化错误", ex);
            }
        }
        //获取保存的模板数据
        private List<MConditionTemplate> GetTemplateBy(ELocalMateriayType materialType)
        {
            try


            {
                var templates = new List<MConditionTemplate>();
                var filenames = string.Empty;

                filenames = GetEditorConfigPath();
                // No usable path means no templates can be read.
                if (filenames == string.Empty)
                {
                    return null;
                }

                // A missing file returns the empty list, which makes LoadTemplate create and write
                // the default set.
                if (File.Exists(filenames))
                {
                    var IniHelper = new IniFileHelper(filenames);

                    var sections = new StringCollection();
                    // Section names must match the ones LoadTemplate writes, or saved templates
                    // are not found on the next load.
                    sections.Add(materialType.ToString() + "自定义");
                    for (int i = 0; i < 5; )
                    {
                        sections.Add(materialType.ToString() + "追踪参数" + ++i);
                    }

                    if (sections.Count > 0)
                    {
                        foreach (var sectionName in sections)
                        {
                            var template = new MConditionTemplate();

                            template.Section = sectionName;//读取节名
                            var json = IniHelper.ReadString(sectionName, "Conditionitems", string.Empty);
                            // The rows are stored as one JSON string per section and turned back
                            // into a list here.
                            template.Conditionitems = MyJson.Deserialize<List<MConditionItem>>(json);

                            // A missing IsTransCode key defaults to true, which matches the
                            // defaults LoadTemplate writes.
                            template.IsTransCode = IniHelper.ReadBool(sectionName, "IsTransCode", true);
                            template.TanplateName = IniHelper.ReadString(sectionName, "TanplateName", string.Empty);
                            // Reading stops at the first section with no name and returns what
                            // came before it. If X追踪参数3 has no name, only 自定义, 1 and 2 are
                            // returned; if 自定义 has none, the empty list leads LoadTemplate to
                            // write the full default set again.
                            if (template.TanplateName == string.Empty)
                            {
                                return templates;
                            }
                            
                            // TargetURL is a StringBuilder, so the stored text is appended to the
                            // new template's builder rather than assigned.
                            template.TargetURL.Append(IniHelper.ReadString(sectionName, "TargetURL", string.Empty));
                            templates.Add(template);
                            
                        }

                    }
                }
                return templates;
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
                return null;
            }

        }
        //持久化文件作为默认搜索模板
        private bool SaveTemplateFile(List<MConditionTemplate> aMConditionTemplate)
        {
            try
            {
                string path = GetEditorConfigPath();
                if (path == string.Empty)
                {
                    return false;
                }
                IniFileHelper IniHelper = new IniFileHelper(path);

                // Each template writes four keys into its own section. Sections for templates not
                // in the list are not touched by this loop.
                foreach (var item in aMConditionTemplate)
                {
                    IniHelper.WriteString(item.Section, "TanplateName", item.TanplateName);
                    // The whole row list goes into one key as JSON; GetTemplateBy reads it back
                    // with MyJson.Deserialize.
                    IniHelper.WriteString(item.Section, "Conditionitems", MyJson.SerializeObject(item.Conditionitems, ""));
                    // Stored as the text of a bool and read back with ReadBool. URLModel, IsConv
                    // and the two selected indexes are not among the stored keys, so they live
                    // only in memory.
                    IniHelper.WriteString(item.Section, "IsTransCode", item.IsTransCode.ToString());
                    IniHelper.WriteString(item.Section, "TargetURL", item.TargetURL.ToString());
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
                return false;
            }

        }

        private string GetEditorConfigPath()
        {

            try
            {
                // Builds BaseDirectory\CONFIG\[account]\UserData\管理追踪链接\Conditionitems.ini. With
                // account 123 the account folder is "123"; with 0 it is left out. Combining with
                // an empty string leaves the path unchanged.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CONFIG");
                path = Path.Combine(path, "");
                if (_AccountID != 0)
                {
                    path = Path.Combine(path, _AccountID.ToString());
                }
                path = Path.Combine(path, "UserData");
                path = Path.Combine(path, "管理追踪链接");
                // The folder is created here so a later write to the INI file has a place to go.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                path = Path.Combine(path, "Conditionitems.ini");
                return path;
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
                return null;
            }

        }

        //从界面更新到当前的模板数据
        private MConditionTemplate SaveTemplateData()
        {
            try
            {
                // The template object in the combobox is changed in place, so edits stay in the
                // list when the user switches to another template and back.
                var tempTemplate = (Combobox_Template.SelectedItem as JwComboBoxItem).Tag as MConditionTemplate;
                tempTemplate.TemplateSelectedIndex = Combobox_Template.SelectedIndex;
                tempTemplate.TargeturlSelectedIndex = ComboBox_TarGet.SelectedIndex;
                if (tempTemplate != null)
                {
                    // Both collections are cleared before being filled, so repeated calls from the
                    // checkbox handler do not pile up duplicate rows.
                    tempTemplate.TargetURL.Clear();
                    tempTemplate.Conditionitems.Clear();

                    // Any state other than Replace being checked counts as Append.
                    tempTemplate.URLModel.URLOpt = RdButton_ReplaceURL.IsChecked == true ? EURLEditOpt.Replace : EURLEditOpt.Append;
                    var item = ComboBox_TarGet.SelectedValue as JwComboBoxItem;
                    // The column list comes from the Tag of the item selected in ComboBox_TarGet,
                    // which InitializeComparisonData fills.
                    tempTemplate.URLModel.Columns = item.Tag as List<Data.V3.SqlColumn>;

                    tempTemplate.TargetURL.Append(TextBox_UlrInputBox.Text);

                    tempTemplate.IsTransCode = JwButtonSwitch_Url.IsChecked.Value;
                    tempTemplate.IsConv = Tglbtn_Conv.IsChecked.Value;

                    // With conversion on, no rows are collected and Conditionitems stays empty;
                    // the preview then shows only the ochp parameter.
                    if (!tempTemplate.IsConv)
                    {
                        // Every checked system box becomes an EditorSys item whose name and value
                        // are both the box's Tag.
                        foreach (var item1 in WrapPanel_System.Children)
                        {
                            if (item1.GetType() == typeof(JwCheckBox))
                            {
                                var temp1 = item1 as JwCheckBox;
                                if (temp1.IsChecked == true)
                                {
                                    var conditionitem = new MConditionItem();

                                    conditionitem.ParameterName = temp1.Tag.ToString();
                                    conditionitem.ParameterValue = temp1.Tag.ToString();
                                    conditionitem.ParameterType.SpellType = ETrackSpellType.EditorSys;

                                    tempTemplate.Conditionitems.Add(conditionitem);
                                    tempTemplate.SystemCheck = true;
                                }
                            }
                        }
                        // A row counts only if it has a name and a selected description. Rows of
                        // type Index are left out, and Custom rows also need a value. For example,
                        // a row named kw set to Custom with an empty custom box is skipped.
                        foreach (var item1 in Panel_Condition.Children)
                        {
                            if (item1.GetType() == typeof(SetURlCondition))
                            {
                                var temp1 = item1 as SetURlCondition;
                                var conditionitem = new MConditionItem();
                                var conditionType = new MConditionType();
                                conditionitem.ParameterName = temp1.Text_ParameterName.Text;

                                var item2 = temp1.ComboBox_Describe.SelectedValue as JwComboBoxItem;
                                if (item2 != null && !string.IsNullOrEmpty(conditionitem.ParameterName))
                                {
                                    conditionType.ColumnName = item2.Key;
                                    // The description item's Tag carries the ETrackSpellType,
                                    // which is cast back here.
                                    conditionType.SpellType = (ETrackSpellType)(item2.Tag);
                                    conditionitem.ParameterType = conditionType;

                                    if (conditionitem.ParameterType.SpellType == ETrackSpellType.Custom)
                                    {

                                        conditionitem.ParameterValue = temp1.Text_Custom.Text;

                                    }


                                    if (conditionitem.ParameterType != null && conditionitem.ParameterName != string.Empty && conditionitem.ParameterType.SpellType != ETrackSpellType.Index)
                                    {
                                        if ((conditionitem.ParameterType.SpellType != ETrackSpellType.Custom) || ((conditionitem.ParameterValue != string.Empty) && !string.IsNullOrEmpty(conditionitem.ParameterValue)))
                                        {
                                            templateItem = conditionitem;
                                            tempTemplate.Conditionitems.Add(conditionitem);
                                        }

                                    }

                                }
                            }
                        }
                        // A panel with no rows still yields one empty item, the same placeholder
                        // the default templates carry.
                        if (Panel_Condition.Children.Count == 0)
                        {
                            var conditionitem = new MConditionItem();
                            tempTemplate.Conditionitems.Add(conditionitem);
                        }
                    }
                }
                return tempTemplate;

            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
                return null;
            }

        }
        //从数据模板更新到界面
        private void UpdateViewFromTemplate(MConditionTemplate template)
        {
            try
            {
                // Rows are rebuilt from scratch, so rows left over from the previous template do
                // not stay.
                Panel_Condition.Children.Clear();
                if (template.Conditionitems.Count > 0)
                {
                    foreach (var item in template.Conditionitems)
                    {
                        var isFind = false;
                        // Each child of WrapPanel_System is cast to JwCheckBox; an item whose name
                        // matches a box's Tag ticks that box instead of getting a row.
                        foreach (JwCheckBox item1 in WrapPanel_System.Children)
                        {
                            if (item1.Tag.ToString() == item.ParameterName)
                            {
                                item1.IsChecked = true;
                                isFind = true;
                                break;
                            }

                        }


                        if (!isFind)
                        {
                            var item2 = new SetURlCondition();
                            item2.Text_ParameterName.Text = item.ParameterName;
                            item2.ComboBox_Describe.SetSelectedByKey(new string[] { item.ParameterType.ColumnName });
                            item2.Text_Custom.Text = item.ParameterValue;
                            Panel_Condition.Children.Add(item2);
                        }


                    }
                    //如果添加的参数为空，设置一个空的
                    if (Panel_Condition.Children.Count == 0)
                    {
                        var item2 = new SetURlCondition();
                        Panel_Condition.Children.Add(item2);
                    }

                }
                else
                {
                    var item2 = new SetURlCondition();
                    Panel_Condition.Children.Add(item2);
                }

                JwButtonSwitch_Url.IsChecked = template.IsTransCode;

                // Second pass over the system boxes: each one is unticked and then ticked again
                // only for EditorSys items with the same name. The end state therefore follows the
                // spell type, not only the name match in the first pass.
                foreach (var item in WrapPanel_System.Children)
                {
                    if (item.GetType() == typeof(JwCheckBox))
                    {

                        var cbk = item as JwCheckBox;
                        // The GetType check above already proves the child is a JwCheckBox, so
                        // this cast does not yield null here.
                        if (cbk == null) { return; }

                        cbk.IsChecked = false;
                        foreach (var temp1 in template.Conditionitems)
                        {
                            if (temp1.ParameterType.SpellType == ETrackSpellType.EditorSys && cbk.Tag.ToString() == temp1.ParameterName)
                            {
                                cbk.IsChecked = true;
                            }
                        }
                    }
                }

                // Ten rows is the limit; at that count every row's add button is hidden.
                if (Panel_Condition.Children.Count == 10)
                {
                    foreach (var item in Panel_Condition.Children)
                    {
                        if (item.GetType() == typeof(SetURlCondition))
                        {
                            (item as SetURlCondition).Button_Add.Visibility = System.Windows.Visibility.Hidden;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }

        }

        //参数描述切换时显示或隐藏自定义输入框，并刷新预览URL
        private void SetURlCondition_ComboBox_Describe_Changed(object sender)
        {
            try
            {
                // The sender is the row whose description changed; other senders are ignored.
                var item = sender as SetURlCondition;
                if (item == null)
                {
                    return;
                }
                var itemeSpellType = new MConditionType();
                var itemdata = item.ComboBox_Describe.SelectedValue as JwComboBoxItem;

                if (itemdata == null)
                {
                    return;
                }
                itemeSpellType.ColumnName = itemdata.Key;
                // The Tag of the description item holds the spell type.
                itemeSpellType.SpellType = (ETrackSpellType)itemdata.Tag;
                // Only Custom descriptions use the free-text box, so it is shown only for them.
                if (itemeSpellType.SpellType == ETrackSpellType.Custom)
                {
                    item.Text_Custom.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    item.Text_Custom.Visibility = System.Windows.Visibility.Hidden;
                }
                SetURlCondition_TargetUrl();
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }

        }
        //目标URL提示，创建组合参数并更换
        private void SetURlCondition_TargetUrl()
        {
            try
            {
                var textTemp = new StringBuilder(TextBox_UlrInputBox.Text);
                if (RdButton_AppendURL.IsChecked == true)
                {
                    textTemp.Append("?");
                }

                // 1.检查是否为URL，如果不是补充https://
                var xAddr = new System.Text.RegularExpressions.Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                if (!xAddr.IsMatch(textTemp.ToString()))
                {
                    textTemp.Insert(0, "https://");
                }
                // 2. 在URL中检测是是有存在参数
                if (!textTemp.ToString().Contains("?"))
                {
                    textTemp.Append("?");
                }
                else
                {
                    textTemp.Append("&");
                }


                // 3. 添加需要增加的追踪参数
                //  3.1 编辑器系统参数  
                if (Tglbtn_Conv.IsChecked == true)
                {
                    // Conversion mode puts in this single fixed parameter and skips both the
                    // system boxes and the rows.
                    textTemp.Append("ochp=_OCHP_");
                }
                else
                {
                    // Counts the parameters already written so that "&" goes between them and not
                    // before the first.
                    var flagFirst = 0;
                    foreach (var item1 in WrapPanel_System.Children)
                    {
                        if (item1.GetType() == typeof(JwCheckBox))
                        {
                            var temp1 = item1 as JwCheckBox;
                            if (temp1.IsChecked == true)
                            {
                                if (flagFirst != 0)
                                {
                                    textTemp.Append("&");
                                }

                                // A checked box with Tag t adds "t={_t_}", a placeholder for the
                                // editor to fill in later.
                                textTemp.Append(temp1.Tag);
                                textTemp.Append("=");
                                textTemp.Append("{_" + temp1.Tag?.ToString() + "_}");  // 目前编辑器中编辑的追踪URL无法得到参数替换后的结果
                                flagFirst++;
                            }
                        }
                    }

                    //  3.2 包含索引的参数
                    foreach (var item1 in Panel_Condition.Children)
                    {
                        if (item1.GetType() == typeof(SetURlCondition))
                        {
                            var temp1 = item1 as SetURlCondition;
                            if (temp1.Text_ParameterName.Text != string.Empty)
                            {
                                if (flagFirst != 0)
                                {
                                    textTemp.Append("&");
                                }

                                // Each named row adds "name="; only Custom rows add a value after
                                // it, taken from the custom text box. Other types leave the value
                                // empty in the preview.
                                textTemp.Append(temp1.Text_ParameterName.Text);
                                textTemp.Append("=");
                                var itemeSpellType = new MConditionType();
                                var itemdata = temp1.ComboBox_Describe.SelectedValue as JwComboBoxItem;
                                if (itemdata == null)
                                {
                                    continue;
                                }
                                itemeSpellType.ColumnName = itemdata.Key;
                                itemeSpellType.SpellType = (ETrackSpellType)itemdata.Tag;
                                if (itemeSpellType == null) { continue; }
                                if (itemeSpellType.SpellType == ETrackSpellType.Custom)
                                {

                                    textTemp.Append(temp1.Text_Custom.Text);
                                }
                            }
                        }
                        flagFirst++;
                    }
                }
                TextBlock_Preview.Text = textTemp.ToString();
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }
        //初始化下拉项数据，materialType：资源类型
        private void InitializeComparisonData(ELocalMateriayType materialType)
        {

            // Fills ComboBox_TarGet with the column sources for the material type and selects the
            // first one; SaveTemplateData reads the selected item's Tag as the column list.
            InvokeHelper.Invoke(() =>
            {
                ComboBox_TarGet.ItemsSource = CommonDataSource.GetURLEditSourceByType(materialType);
                ComboBox_TarGet.SelectedIndex = 0;
            }, null, true, DispatcherPriority.Normal);
        }

        //清除界面中的添加控件项响应事件
        private void SetURlCondition_ReCondition(object sender)
        {
            // The sender is the row whose remove button was pressed.
            var item = sender as SetURlCondition;
            if (item == null)
            {
                return;
            }
            // The last remaining row is cleared rather than removed, so the panel never becomes
            // empty.
            if (Panel_Condition.Children.Count == 1)
            {
                item.Text_ParameterName.Clear();
                item.ComboBox_Describe.SelectedIndex = -1;
                item.Text_Custom.Visibility = Visibility.Hidden;
                item.Text_Custom.Clear();
                return;
            }

            // After a removal the count is below the limit, so every remaining row gets its add
            // button back.
            Panel_Condition.Children.Remove(item);
            if (Panel_Condition.Children.Count != 10)
            {
                foreach (var item1 in Panel_Condition.Children)
                {
                    if (item1.GetType() == typeof(SetURlCondition))
                    {
                        (item1 as SetURlCondition).Button_Add.Visibility = Visibility.Visible;
                    }
                }
            }
            // Removing a row changes the parameters, so the preview is rebuilt.
            SetURlCondition_TargetUrl();

        }
        //增加条件项响应事件
        private void SetURlCondition_AddCondition(object sender)
        {
            // A new row starts empty and adds no parameter, so the preview is not rebuilt here.
            var item = new SetURlCondition();
            Panel_Condition.Children.Add(item);
            // On reaching ten rows, the add buttons on all rows are hidden.
            if (Panel_Condition.Children.Count == 10)
            {
                foreach (var item1 in Panel_Condition.Children)
                {
                    if (item1.GetType() == typeof(SetURlCondition))
                    {
                        (item1 as SetURlCondition).Button_Add.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        //加载模板
        public void TemplateMemory(MConditionTemplate mTemplate)
        {
            // Restores a template from an earlier session: the template index and target index
            // come first, then the URL, switches, radio mode, rows and system boxes.
            if (mTemplate != null)// 模板先初始化为上次的记录状态
            {

                // Changing the selection can go through the template-select handler; the steps
                // below then overwrite the view with the stored state.
                Combobox_Template.SelectedIndex = mTemplate.TemplateSelectedIndex;
                ComboBox_TarGet.SelectedIndex = mTemplate.TargeturlSelectedIndex;
                TextBox_UlrInputBox.Text = mTemplate.TargetURL.ToString();
                if (mTemplate.IsTransCode)
                {
                    JwButtonSwitch_Url.IsChecked = true;
                }
                else
                {
                    JwButtonSwitch_Url.IsChecked = false;
                }

                Tglbtn_Conv.IsChecked = mTemplate.IsConv;

                if (mTemplate.URLModel.URLOpt == EURLEditOpt.Replace)
                {
                    RdButton_ReplaceURL.IsChecked = true;
                }
                else if (mTemplate.URLModel.URLOpt == EURLEditOpt.Append)
                {
                    // Append mode locks the URL box, the same as the radio handler does. The
                    // Replace branch leaves the box's enabled state as it is.
                    RdButton_AppendURL.IsChecked = true;
                    TextBox_UlrInputBox.IsEnabled = false;
                }

                // Rows are cleared and rebuilt from the stored items.
                Panel_Condition.Children.Clear();

                for (int i = 0; i < mTemplate.Conditionitems.Count; i++)
                {
                    // The order of case labels has no effect. Custom items get a row with their
                    // custom text, EditorSys items tick the matching system box, and any other
                    // type gets a row with a name and description only.
                    switch (mTemplate.Conditionitems[i].ParameterType.SpellType)
                    {
                        case ETrackSpellType.Custom:
                            var item1 = new SetURlCondition();
                            item1.Text_ParameterName.Text = mTemplate.Conditionitems[i].ParameterName;
                            item1.ComboBox_Describe.SetSelectedByKey(new string[] { mTemplate.Conditionitems[i].ParameterType.ColumnName });
                            item1.Text_Custom.Text = mTemplate.Conditionitems[i].ParameterValue;
                            Panel_Condition.Children.Add(item1);
                            break;
                        default:
                            var item = new SetURlCondition();
                            item.Text_ParameterName.Text = mTemplate.Conditionitems[i].ParameterName;
                            item.ComboBox_Describe.SetSelectedByKey(new string[] { mTemplate.Conditionitems[i].ParameterType.ColumnName });

                            Panel_Condition.Children.Add(item);
                            break;
                        case ETrackSpellType.EditorSys:
                            // Each child of WrapPanel_System is cast to JwCheckBox, and the box
                            // whose Tag equals the item's name is ticked.
                            foreach (var item2 in WrapPanel_System.Children)
                            {
                                if (((JwCheckBox)item2).Tag.ToString() == mTemplate.Conditionitems[i].ParameterName)
                                {
                                    ((JwCheckBox)item2).IsChecked = true;
                                }
                            }
                            break;
                    }

                }
                // As elsewhere, at least one row is kept.
                if (Panel_Condition.Children.Count == 0)
                {
                    Panel_Condition.Children.Add(new SetURlCondition());
                }

                // The ten-row limit hides the add buttons, as in SetURlCondition_AddCondition.
                if (Panel_Condition.Children.Count == 10)
                {
                    foreach (var item1 in Panel_Condition.Children)
                    {
                        if (item1.GetType() == typeof(SetURlCondition))
                        {
                            (item1 as SetURlCondition).Button_Add.Visibility = System.Windows.Visibility.Hidden;
                        }
                    }
                }
                // The preview is rebuilt last, once all controls hold the restored state.
                SetURlCondition_TargetUrl();

            }
        }

        // 目前废弃
        public MConditionItem GetTemp()
        {
            // Returns the last row SaveTemplateData accepted, or the empty item set at
            // construction if none has been accepted.
            return templateItem;
        }
        /// <summary>
        /// Exposes the result field; only this class can replace it.
        /// </summary>
        public Result<MConditionTemplate> Result
        {
            get { return result; }
            private set { result = value; }
        }

        // IResult 接口
        public Result<MConditionTemplate> GetValue()
        {
            // 获取窗口数据并保存
            var dt = SaveTemplateData();

            //设置静态事件为null 释放事件
            SetTrackUrl_Unloaded(this, null);
            // Wraps the template read from the UI. If SaveTemplateData threw, dt is null and that
            // null is what gets wrapped.
            return Result.Success(dt);
        }

        // IResult 接口
        public override IResult ResultFilter()
        {
            // Goes through GetValue, so closing the popup this way also saves the UI into the
            // template and detaches the static event handlers.
            return GetValue();
        }

        // 空的设置值函数
        public void SetValue(MConditionTemplate data)
        {
        }
    }
}
