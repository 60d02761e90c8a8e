/*
 * Provides a popup editor for a list of saved advanced-search templates, each holding a name and a
 * list of column conditions. The constructor loads the default templates for a function flag,
 * shows the first one, and turns the chosen template's conditions into one AdvSearchItemControl
 * row each inside StackPanel_Items. Rows are read back into a template's Conditions only when
 * private_TemplateContent runs, so it is called before adding a template and before validating.
 * GetValue validates every template and returns the selected one, and the save button passes the
 * result to the caller's refresh callback.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Prilarix.Control;
using UserControlPopup = Prilarix.HuiChuan.Client.Controls.UserControlPopup;

namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
    /// <summary>
    /// AdvSearchTemplateControl.xaml 的交互逻辑
    /// </summary>
    public partial class AdvSearchTemplateControl : UserControlPopup
    {
        #region 字段属性
        /// <summary>
        /// Function flag passed to BManageFilterTemplate, both to load the default templates and to
        /// check value-list counts in GetValue.
        /// </summary>
        private string mFlag;   //功能标识

        /// <summary>
        /// 模板信息
        /// </summary>
        private MSearchTemplates mItems;

        /// <summary>
        /// 检索数据的字段
        /// </summary>
        private List<MSearchColumnType> mColumns;

        /// <summary>
        /// Callback supplied by the caller; it receives the result data only when the save
        /// (Extend1) button is clicked.
        /// </summary>
        private System.Action<MAdvSearchTemplateItem> mAction_Fresh;

        /// <summary>
        /// 模板信息
        /// </summary>
        private MSearchTemplates Items
        {
            get { return this.mItems; }
            set { this.mItems = value; }
        }

        /// <summary>
        /// 检索数据的字段
        /// </summary>
        private List<MSearchColumnType> Columns
        {
            get { return this.mColumns; }
            set { this.mColumns = value; }
        }
        #endregion

        #region 构造函数
        public AdvSearchTemplateControl()
        {
            this.mFlag = "";
            InitializeComponent();
            this.TextBox_TemplateName.TextChanged += private_TextBox_TemplateName_TextChanged;
            this.TextBox_TemplateName.LostFocus += private_TextBox_TemplateName_LostFocus;
            this.AddTemplateView.Click += private_TextBox_AddTemplate_Click;
            this.Tempalte_ListView.SelectionChanged += private_listview_selitem_changed;

            // The counter's total matches the 30-byte name limit that private_isValiade enforces.
            this.Label_NameCount.Total = 30;

            this.SetButton(ButtonType.Submit, ResString.getResString("Prilarix-S000388"));    //应用
            SetButton(ButtonType.Extend1, ResString.getResString("Prilarix-S001133"));        //保存

            base.ClickSubmit += private_UserControlPopup_Clicked;
        }

        public override Result GetValue()
        {
            // With no templates, per-template validation is skipped and only the value-list count
            // check below runs.
            if (Items.Count != 0)
            {
                MAdvSearchTemplateItem s = this.Tempalte_ListView.SelectedItem as MAdvSearchTemplateItem;
                // Copies the on-screen rows into the selected template first, because its
                // Conditions are otherwise only updated when a template item is clicked or a
                // template is added.
                this.private_TemplateContent(s);
                string msg;
                if (!this.private_isValiade(s, out msg))
                {
                    return this.ResultFail(msg);
                }

                // Every template is checked, the selected one included again; the first invalid
                // one is made current with private_SetItem so its rows are shown with the error.
                foreach (MAdvSearchTemplateItem i in this.Items)
                {
                    string itemMsg;
                    if (!this.private_isValiade(i, out itemMsg))
                    {
                        this.private_SetItem(i);
                        return this.ResultFail(itemMsg);
                    }
                }
            }

            if (!BManageFilterTemplate.canCheckFilterValueListCount(this.mFlag, Items))
            {
                return this.ResultFail(ResString.getResString("Prilarix-S001139"));
            }

            MAdvSearchTemplateItem sam = this.Tempalte_ListView.SelectedItem as MAdvSearchTemplateItem;
            return this.ResultSuccess(sam);
        }

        private Result private_UserControlPopup_Clicked(UserControlPopup.ButtonType bt, Result e)
        {
            // Only the save button reaches the refresh callback; any other button gets its result
            // state set to Fail before it is returned.
            if (bt == UserControlPopup.ButtonType.Extend1)
            {
                MAdvSearchTemplateItem a = (MAdvSearchTemplateItem)e.Data;
                if (this.mAction_Fresh != null) this.mAction_Fresh(a);
            }
            else
            {
                e.State = ResultState.Fail;
            }

            return e;
        }

        public AdvSearchTemplateControl(string flag, List<MSearchColumnType> columns, System.Action<MAdvSearchTemplateItem> fresh, MAdvSearchTemplateItem editor = null)
            : this()
        {
            // The columns must be stored before private_LoadDataAndShow, which reads Columns to
            // initialise an empty template.
            this.mFlag = flag;
            this.mColumns = columns;
            this.mAction_Fresh = fresh;
            MSearchTemplates items = BManageFilterTemplate.getDefaultData(flag);
            this.private_LoadDataAndShow(items);
            // With no editor item, or one whose UUID is not found, the first template stays shown.
            this.private_SetItem(editor);
        }

        private void private_LoadDataAndShow(MSearchTemplates a)
        {
            // A null list becomes an empty one, and an empty list gets one new template
            // initialised with the first column, so Items[0] below always exists.
            if (a == null) a = new MSearchTemplates();

            this.Items = a;

            if (this.Items.Count <= 0)
            {
                MAdvSearchTemplateItem amtiem = new MAdvSearchTemplateItem();
                if (this.Columns.Count > 0)
                {
                    amtiem.InitTemplate(this.Columns[0].Column);
                }
                this.Items.Add(amtiem);
            }

            this.Tempalte_ListView.ItemsSource = this.Items;
            this.Tempalte_ListView.SelectedIndex = 0;
            // Clearing here, rather than relying on the selection change, keeps the rows from
            // being added twice when setting SelectedIndex has already shown the first template.
            this.StackPanel_Items.Children.Clear();
            this.private_ChangeTemplateToshow(this.Items[0]);
        }

        /// <summary>
        /// 设置编辑操作的对象
        /// </summary>
        /// <param name="item"></param>
        private void private_SetItem(MAdvSearchTemplateItem item)
        {
            if (item == null) return;
            foreach (MAdvSearchTemplateItem i in this.Items)
            {
                // Matching is by UUID, so the editor object need not be the same instance as the
                // one in Items.
                if (i.UUID == item.UUID)
                {
                    this.Tempalte_ListView.SelectedItem = i;
                    this.StackPanel_Items.Children.Clear();
                    this.private_ChangeTemplateToshow(i);
                    return;
                }
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// 切换了当前显示的模板
        /// </summary>
        private void private_listview_selitem_changed(object obj, SelectionChangedEventArgs e)
        {
            this.StackPanel_Items.Children.Clear();
            // When no template is newly selected, as after the selected one is removed, the name
            // box is emptied and the first remaining template is selected if any.
            if (e.AddedItems.Count > 0)
            {
                MAdvSearchTemplateItem item = e.AddedItems[0] as MAdvSearchTemplateItem;
                if (item != null)
                {
                    this.private_ChangeTemplateToshow(item);
                    return;
                }
            }
            this.TextBox_TemplateName.Text = string.Empty;
            if (this.Items.Count > 0) this.Tempalte_ListView.SelectedIndex = 0;
        }

        /// <summary>
        /// 添加模板点击
        /// </summary>
        private void private_TextBox_AddTemplate_Click(object obj, RoutedEventArgs e)
        {
            // Stores the current template's rows before private_AddTempalte moves the selection to
            // the new item, where the selection change clears them.
            this.private_TemplateItemMouseEvent(obj, null);
            this.private_AddTempalte();
        }

        /// <summary>
        /// 删除当前这套模板
        /// </summary>
        private void private_Click_RemoveTempalte(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
            if (item == null)
            {
                return;
            }
            // Removes the template held in the delete button's Tag; the rows on screen are rebuilt
            // only if the selection changes.
            this.Items.Remove(item);
        }

        /// <summary>
        /// 鼠标在某套模板项上点击
        /// </summary>
        private void private_TemplateItemMouseEvent(object sender, MouseButtonEventArgs e)
        {
            // Clears the error and copies the rows into the selected template; with nothing
            // selected only the error is cleared.
            this.SetError("");
            MAdvSearchTemplateItem item = this.Tempalte_ListView.SelectedItem as MAdvSearchTemplateItem;
            if (item == null) return;
            this.private_TemplateContent(item);
        }

        /// <summary>
        ///  当前模板名称修改事件，判断是否已存在同名模板
        /// </summary>
        private void private_TextBox_TemplateName_LostFocus(object obj, RoutedEventArgs e)
        {
            // An empty name shows an error and leaves the template's stored name unchanged.
            if (string.IsNullOrEmpty(this.TextBox_TemplateName.Text))
            {
                this.SetError(ResString.getResString("Prilarix-S001157"));
                return;
            }

            MAdvSearchTemplateItem item = this.Tempalte_ListView.SelectedItem as MAdvSearchTemplateItem;
            if (item != null)
            {
                item.TemplateName = this.TextBox_TemplateName.Text;
            }
        }

        /// <summary>
        ///  程序框变化时执行的方法
        /// </summary>
        private void private_TextBox_TemplateName_TextChanged(object obj, TextChangedEventArgs e)
        {
            // The counter shows the byte length of the trimmed name in code page 936, the same
            // measure as the 30-byte limit in private_isValiade.
            this.Label_NameCount.Number = System.Text.Encoding.GetEncoding(936).GetBytes(this.TextBox_TemplateName.Text.Trim()).Length;
            this.SetError("");
        }

        /// <summary>
        /// 创建一套空模板项，并创建一个空模板
        /// </summary>
        private void private_AddTempalte()
        {
            MAdvSearchTemplateItem item = new MAdvSearchTemplateItem();
            if (this.Columns.Count > 0)
            {
                item.InitTemplate(this.Columns[0].Column);
            }
            this.Items.Add(item);

            // Selecting the last index shows the new template through the selection-change
            // handler.
            this.Tempalte_ListView.SelectedIndex = this.Items.Count - 1;
        }
        #endregion

        #region private Function
        /// <summary>
        /// 修改为制定的模板
        /// </summary>
        /// <param name="a"></param>
        private void private_ChangeTemplateToshow(MAdvSearchTemplateItem a)
        {
            // The panel is not cleared here; callers clear StackPanel_Items first so rows from the
            // previous template do not remain.
            if (a == null) return;
            this.TextBox_TemplateName.Text = a.TemplateName;
            if (a.Conditions == null)
            {
                a.Conditions = new List<MAdvSearchColumnCondition>();
            }
            // A template without conditions is shown with one default row so there is always a row
            // to edit.
            if (a.Conditions.Count <= 0)
            {
                this.private_AddNewAdvSearchItem();
            }
            else
            {
                foreach (MAdvSearchColumnCondition item in a.Conditions)
                {
                    this.private_LoadItem(item);
                }
            }
            this.LayoutButtons(-1);
        }

        /// <summary>
        /// 刷新模板内的一个检索编辑样式
        /// </summary>
        /// <param name="index"></param>
        private void LayoutButtons(int index = -1)
        {
            this.SetError("");
            if (this.StackPanel_Items.Children.Count <= 0) return;

            int i = 1;
            foreach (object o in this.StackPanel_Items.Children)
            {
                AdvSearchItemControl item = o as AdvSearchItemControl;
                if (item == null) continue;
                item.Number = i;
                if (this.StackPanel_Items.Children.Count >= 10)
                {
                    item.SetButtonVisibility(2);
                }
                else
                {
                    if (this.StackPanel_Items.Children.Count <= 1)
                    {
                        item.SetButtonVisibility(3);
                    }
                    else
                    {
                        item.SetButtonVisibility(1);
                    }
                }
                if (i == index)
                {
                    item.IsSelected = true;
                }
                else
                {
                    item.IsSelected = false;
                }
                i++;
            }

            if (index == -1)
            {
                if (this.StackPanel_Items.Children.Count > 0)
                {
                    AdvSearchItemControl item2 = this.StackPanel_Items.Children[0] as AdvSearchItemControl;
                    if (item2 == null) return;
                    item2.IsSelected = true;
                }
            }

            // With a single row its delete button is hidden, matching AdvSearchItemControl_Delete,
            // which refuses to remove the last row.
            if (this.StackPanel_Items.Children.Count == 1)
            {
                AdvSearchItemControl item3 = this.StackPanel_Items.Children[0] as AdvSearchItemControl;
                if (item3 == null) return;
                item3.Button_Delete.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// 添加一个条件项
        /// </summary>
        private void private_LoadItem(MAdvSearchColumnCondition t)
        {
            try
            {
                // Each row gets LayoutButtons, private_AddNewAdvSearchItem and
                // AdvSearchItemControl_Delete as callbacks, so rows can re-layout, append and
                // delete themselves. Construction failures are logged and no row is added.
                AdvSearchItemControl item = new AdvSearchItemControl(t, this.Columns, LayoutButtons, private_AddNewAdvSearchItem, AdvSearchItemControl_Delete);
                this.StackPanel_Items.Children.Add(item);
            }
            catch (Exception ex)
            {
                Prilarix.ClientShell.V3.Log.JwLogManager.Instance.Error(ResString.getResString("Prilarix-S001138"), ex);
            }
        }

        /// <summary>
        /// 在文件记录结尾添加一个新的检索条件，生成一个样式并展示在最后一行
        /// </summary>
        private void private_AddNewAdvSearchItem()
        {
            try
            {
                // The new row starts on the first column, and passing the new count to
                // LayoutButtons selects this last row.
                AdvSearchItemControl item = new AdvSearchItemControl(new MAdvSearchColumnCondition { Column = this.Columns[0].Column }, this.Columns, LayoutButtons, private_AddNewAdvSearchItem, AdvSearchItemControl_Delete);
                this.StackPanel_Items.Children.Add(item);

                this.LayoutButtons(this.StackPanel_Items.Children.Count);
            }
            catch (Exception ex)
            {
                Prilarix.ClientShell.V3.Log.JwLogManager.Instance.Error(ResString.getResString("Prilarix-S001138"), ex);
            }
        }

        /// <summary>
        /// 删除一个检索条件，并刷新样式
        /// </summary>
        /// <param name="sender"></param>
        private void AdvSearchItemControl_Delete(object sender)
        {
            try
            {
                AdvSearchItemControl item = sender as AdvSearchItemControl;
                if (item == null) return;
                // The last remaining row is never deleted.
                if (this.StackPanel_Items.Children.Count == 1) return;

                // Finds the 0-based position of the last selected row, or -1 when none is
                // selected.
                int i = -1;
                for (int j = 0; j < this.StackPanel_Items.Children.Count; j++)
                {
                    AdvSearchItemControl item2 = this.StackPanel_Items.Children[j] as AdvSearchItemControl;
                    if (item2 != null && item2.IsSelected)
                    {
                        i = j;
                    }
                }

                //文件下移一位，删除文件上移一位;若是最后一行 就不移动了
                i++;
                if (i >= item.Number) i--;
                if (i < 0) i = -1;

                this.StackPanel_Items.Children.Remove(item);
                this.LayoutButtons(i);
            }
            catch (Exception ex)
            {
                Prilarix.ClientShell.V3.Log.JwLogManager.Instance.Error(ResString.getResString("Prilarix-S001140"), ex);
            }
        }

        internal void private_TemplateContent(MAdvSearchTemplateItem t)
        {
            if (t == null)
            {
                return;
            }
            // Conditions is replaced by a new list each time; rows whose GetCondition returns
            // false are left out.
            t.Conditions = new List<MAdvSearchColumnCondition>();
            foreach (object o in this.StackPanel_Items.Children)
            {
                AdvSearchItemControl item = o as AdvSearchItemControl;
                MAdvSearchColumnCondition condition;
                if (item != null && item.GetCondition(out condition))
                {
                    t.Conditions.Add(condition);
                }
            }
        }

        /// <summary>
        /// 数据是否有效
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private bool private_isValiade(MAdvSearchTemplateItem t, out string errMsg)
        {
            errMsg = string.Empty;
            if (t == null)
            {
                errMsg = ResString.getResString("Prilarix-S001147");
                return false;
            }
            // For the selected template the name box is checked as well, because its text is
            // copied into TemplateName only when the box loses focus.
            if (string.IsNullOrWhiteSpace(t.TemplateName) || (object.ReferenceEquals(t, this.Tempalte_ListView.SelectedItem) && this.TextBox_TemplateName.Text.Trim() == string.Empty))
            {
                errMsg = ResString.getResString("Prilarix-S001152");
                this.TextBox_TemplateName.Focus();
                return false;
            }
            // The limit is 30 bytes in code page 936, not 30 characters.
            if (System.Text.Encoding.GetEncoding(936).GetBytes(t.TemplateName).Length > 30)
            {
                errMsg = ResString.getResString("Prilarix-S001153");
                this.TextBox_TemplateName.Focus(); 
                return false;
            }
            if (t.Conditions == null)    //添加模板时conditions为空显示提示
            {
                errMsg = ResString.getResString("Prilarix-S001145") + t.TemplateName + ResString.getResString("Prilarix-S000270");
                return false;
            }
            // num is the 1-based position of the condition, used in the error message.
            int num = 0;
            foreach (MAdvSearchColumnCondition item in t.Conditions)
            {
                num++;
                if (item.Filter == null)
                {
                    errMsg = ResString.getResString("Prilarix-S001145") + t.TemplateName + ResString.getResString("Prilarix-S000270"); 
                    return false;
                }
                if (item.Filter.ValueList == null || item.Filter.ValueList.Count <= 0)
                {
                    // An empty value list is accepted only for the empty and nempty filter signs.
                    if (item.Filter.FilterSign != Prilarix.Control.EFilterSign.empty && item.Filter.FilterSign != Prilarix.Control.EFilterSign.nempty)
                    {
                        errMsg = ResString.getResString("Prilarix-S001145") + t.TemplateName + ResString.getResString("Prilarix-S001148") + num.ToString() + ResString.getResString("Prilarix-S001149") + item.Column.Title + ResString.getResString("Prilarix-S000031"); ;
                        return false;
                    }
                }
            }
            // Names must be unique among templates; the UUID check keeps a template from clashing
            // with itself.
            foreach (MAdvSearchTemplateItem i in this.Items)
            {
                if (t.TemplateName == i.TemplateName && t.UUID != i.UUID)
                {
                    errMsg = ResString.getResString("Prilarix-S001132") + i.TemplateName + ResString.getResString("Prilarix-S000801");
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
