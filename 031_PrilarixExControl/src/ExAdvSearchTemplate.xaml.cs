/*
 * Hosts an editor for one saved advanced-search template: a name box and a vertical stack of
 * ExAdvSearchItem rows, each holding one condition on a column. IniAdvSearch must run first,
 * because it stores the search flag and column list that every new row and the save path read, and
 * it then fills the stack from the given template or with one blank row. Each row gets
 * RefreshOrder, AddEmptyExAdvSearchItem and DelExAdvSearchItem as callbacks, so adding, deleting
 * and selecting rows all come back through this control's renumbering. GetValue validates the name
 * and rows, merges the result into the stored template list for the flag and user, and saves that
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExAdvSearchTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class ExAdvSearchTemplate : UserControl
    {
        /// <summary>
        /// Columns offered to each row; the first one becomes the column of a new blank row. Null
        /// until IniAdvSearch runs.
        /// </summary>
        private List<MSearchColumnType> columns;

        /// <summary>
        /// Key under which AdvSearchManager loads and saves the template list; empty until
        /// IniAdvSearch sets it.
        /// </summary>
        private string flag;

        /// <summary>
        /// Template being edited, or null when creating one; its UUID lets GetValue replace the
        /// stored copy instead of adding a second entry.
        /// </summary>
        private MAdvSearchTemplateItem template;

        #region 构造
        public ExAdvSearchTemplate()
        {
            flag = string.Empty;
            InitializeComponent();

            JwTextBox_TemplateName.TextChanged += new TextChangedEventHandler(JwTextBox_TemplateName_TextChanged);
            // The total matches the 30-byte limit GetValue enforces, and the handler above updates
            // the count on each text change.
            JwLabelCount_NameCount.Total = 30;
        }

        /// <summary>
        /// 初始化处理
        /// </summary>
        /// <param name="flag">查询标志</param>
        /// <param name="columns">列信息</param>
        /// <param name="editor">当前编辑项</param>
        public void IniAdvSearch(string flag, List<MSearchColumnType> columns, MAdvSearchTemplateItem editor = null)
        {
            this.flag = flag;
            this.columns = columns;
            this.template = editor;

            // Rows are appended, not replaced, so calling this twice on one control keeps the
            // earlier rows in the stack.
            InitTemplate(this.template);
        }

        /// <summary>
        /// 获取当前编辑结果
        /// </summary>
        /// <returns>MAdvSearchTemplateItem:当前编辑结果; Strgin:错误说明</returns>
        public MAdvSearchTemplateItem GetValue(out string erroInfo, long uid,Database db)
        {
            // There are three outcomes. An exception gives null with an error text. A failed
            // validation, duplicate check or save gives a non-null item with a non-empty error
            // text. Only a successful save gives an empty error text, so callers must test the
            // text, not just null.
            try
            {
                MAdvSearchTemplateItem result = null;
                erroInfo = Cult.GetSetting("A0001");// "获取失败";
                #region 检查是否符合要求
                if (string.IsNullOrEmpty(JwTextBox_TemplateName.Text.Trim()))
                {
                    JwTextBox_TemplateName.Focus();
                    erroInfo = Cult.GetSetting("A0002");//"名称不可为空";
                    return result;
                }
                // Length is counted in code page 936 bytes, so each Chinese character counts as
                // two; for example 12 Chinese characters plus 7 Latin letters make 31 bytes and
                // are rejected.
                if (Encoding.GetEncoding(936).GetBytes(JwTextBox_TemplateName.Text.Trim()).Length > 30)
                {
                    JwTextBox_TemplateName.Focus();
                    erroInfo = Cult.GetSetting("A0003");//"名称最长只能为30个英文字符或15个中文";
                    return result;
                }

                result = new MAdvSearchTemplateItem();

                if (this.template != null)
                {
                    // Reusing the edited template's UUID makes the loop below treat the stored
                    // copy as the original, not as a duplicate; a new item keeps the fresh UUID
                    // its constructor assigned.
                    result.UUID = this.template.UUID;
                }

                // The untrimmed text is stored and compared for duplicates; the trimming above
                // applies only to the empty and length checks.
                result.TemplateName = JwTextBox_TemplateName.Text;
                result.Conditions = new List<MAdvSearchColumnCondition>();
                // Rows are read in stack order, and a row whose GetCondition returns false is left
                // out rather than failing the save.
                foreach (var unit in this.StackPanel_Items.Children)
                {
                    ExAdvSearchItem sItem = unit as ExAdvSearchItem;
                    if (sItem == null)
                    {
                        continue;
                    }
                    MAdvSearchColumnCondition column;
                    if (sItem.GetCondition(out column))
                    {
                        result.Conditions.Add(column);
                    }
                }

                // On failure the partly built item is returned together with the validator's error
                // text.
                bool blResult = IsAdvSearchTemplateVaild(result, out erroInfo);
                if (blResult == false)
                {
                    return result;
                }
                #endregion


                // The stored list is reloaded on each call, so the duplicate check sees what is
                // saved for this flag and user, not this control's state.
                MSearchTemplates items = AdvSearchManager.GetSearchTemplates(flag, uid, db);

                MAdvSearchTemplateItem oriTemplate = null;
                foreach (MAdvSearchTemplateItem item in items)
                {
                    //编辑模式只检查名字是否，新增模式从检查id和名字
                    if (result.UUID == item.UUID)
                    {
                        oriTemplate = item;
                    }
                    // The same name under a different UUID aborts before anything is saved, while
                    // the stored copy that shares the UUID may keep its name.
                    if (result.TemplateName == item.TemplateName && result.UUID != item.UUID)
                    {
                        erroInfo = Cult.GetSetting("A0004") + item.TemplateName + Cult.GetSetting("A0005");//"名称与模版 {0} 重复";
                        return result;
                    }
                }

                // Removing the original and then appending the result moves an edited template to
                // the end of the list; items.Add is MSearchTemplates' own Add, since items is
                // typed as that class.
                if (oriTemplate != null)
                {
                    items.Remove(oriTemplate);
                }
                items.Add(result);
                // Only flag, uid and the list go to the save; db serves only the load above.
                bool blSave = AdvSearchManager.SaveTemplates(flag, uid, items);
                if (blSave)
                {
                    erroInfo = string.Empty;
                    return result;
                }
                else
                {
                    erroInfo = Cult.GetSetting("A0001");//"获取失败";
                    return result;
                } 
            }
            catch (Exception exp)
            {
                DbLogger.Logger.Error(Cult.GetSetting("A0001") , exp);//"获取失败";
                erroInfo = Cult.GetSetting("A0007");// "保存模版文件出错";
                return null;
            }
        }
        #endregion

        #region 控件初始化和事件

        /// <summary>
        /// A null editor yields a throwaway item with the default name, but this.template stays
        /// null, so GetValue still treats the result as new. A non-null editor with null Conditions
        /// gets an empty list assigned, which changes the caller's object.
        /// </summary>
        private void InitTemplate(MAdvSearchTemplateItem editor)
        {
            try
            {
                if (editor == null)
                {
                    editor = new MAdvSearchTemplateItem();
                    editor.TemplateName = Cult.GetSetting("A0006");// "新过滤方案";
                }

                JwTextBox_TemplateName.Text = editor.TemplateName;
                if (editor.Conditions == null)
                {
                    editor.Conditions = new List<MAdvSearchColumnCondition>();
                }

                // A template with no conditions still shows one blank row, so the stack never
                // starts empty.
                if (editor.Conditions.Count > 0)
                {
                    foreach (MAdvSearchColumnCondition item in editor.Conditions)
                    {
                        AddExAdvSearchItem(item);
                    }
                }
                else
                {
                    AddEmptyExAdvSearchItem();
                }

                // With -1 the first row ends up selected after loading.
                RefreshOrder(-1);
            }
            catch (Exception exp)
            {
                DbLogger.Logger.Error(Cult.GetSetting("A0012"), exp);
            }
        }

        /// <summary>
        /// Keeps the counter in the same byte unit as the length check in GetValue.
        /// </summary>
        private void JwTextBox_TemplateName_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_NameCount.Number = Encoding.GetEncoding(936).GetBytes(JwTextBox_TemplateName.Text.Trim()).Length;
        }

        #endregion

        #region ExAdvSearchItem操作

        /// <summary>
        /// Renumbers rows from 1 in stack order, sets each row's buttons from the total row count,
        /// and selects only the row whose number equals order. With -1 the first row is selected;
        /// any other value that matches no row, such as 0, leaves no row selected.
        /// </summary>
        private void RefreshOrder(int order = -1)
        {
            if (this.StackPanel_Items.Children.Count <= 0)
            {
                return;
            }

            int i = 1;
            foreach (var unit in this.StackPanel_Items.Children)
            {
                ExAdvSearchItem item = unit as ExAdvSearchItem;
                if (item == null)
                {
                    continue;
                }

                item.Number = i;
                // At 10 or more rows the add button is hidden, which caps the panel at ten rows.
                if (this.StackPanel_Items.Children.Count >= 10)
                {
                    item.SetButtonVisibility(ExAdvSearchItemVisibility.Delete_Hide_Add_Hide);//大于10条时不可见增加按钮
                    // Delete is made visible again after the call above, so at ten rows only
                    // adding is blocked.
                    item.Button_Delete.Visibility = Visibility.Visible;
                }
                else if (this.StackPanel_Items.Children.Count <= 1)
                {
                    item.SetButtonVisibility(ExAdvSearchItemVisibility.Delete_Hide_Add_Visible);//只有1条时删除按钮不可见
                }
                else
                {
                    item.SetButtonVisibility(ExAdvSearchItemVisibility.Delete_Visible_Add_Visible);
                }

                if (i == order)
                {
                    item.IsSelected = true;
                }
                else
                {
                    item.IsSelected = false;
                }
                i++;
            }

            if (order == -1 && this.StackPanel_Items.Children.Count > 0)
            {
                ExAdvSearchItem item = this.StackPanel_Items.Children[0] as ExAdvSearchItem;

                if (item == null)
                {
                    return;
                }

                item.IsSelected = true;
            }

            // A lone row's delete button is hidden here as well, and DelExAdvSearchItem refuses to
            // remove the last row, so the stack cannot be emptied through the rows.
            if (this.StackPanel_Items.Children.Count == 1)
            {
                ExAdvSearchItem item = this.StackPanel_Items.Children[0] as ExAdvSearchItem;

                if (item == null)
                {
                    return;
                }
                item.Button_Delete.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Appends without renumbering; InitTemplate runs RefreshOrder once after adding the whole
        /// batch.
        /// </summary>
        private void AddExAdvSearchItem(MAdvSearchColumnCondition condition)
        {
            try
            {
                ExAdvSearchItem sItem = new ExAdvSearchItem(condition, this.columns, this.RefreshOrder, AddEmptyExAdvSearchItem, DelExAdvSearchItem);
                this.StackPanel_Items.Children.Add(sItem);
            }
            catch (Exception exp)
            {
                DbLogger.Logger.Error(Cult.GetSetting("A0011"), exp);//"高级搜索-AddExAdvSearchItem-:
            }
        }

        private void AddEmptyExAdvSearchItem()
        {
            try
            {
                MAdvSearchColumnCondition condition = new MAdvSearchColumnCondition();
                // Throws when columns is null or empty; the catch then logs the error and no row
                // is added.
                condition.Column = this.columns[0].Column;//默认为第一列

                ExAdvSearchItem sItem = new ExAdvSearchItem(condition, this.columns, this.RefreshOrder, AddEmptyExAdvSearchItem, DelExAdvSearchItem);
                this.StackPanel_Items.Children.Add(sItem);
                // Passing the new count selects the row just added, which is last.
                this.RefreshOrder(this.StackPanel_Items.Children.Count);
            }
            catch (Exception exp)
            {
                DbLogger.Logger.Error(Cult.GetSetting("A0011"), exp);//"高级搜索-AddExAdvSearchItem-:
            }
        }

        /// <summary>
        /// Works out the selection after removal in 1-based numbers. select starts as the 0-based
        /// index of the last selected row, and adding 1 gives that row's number; if it is at or
        /// past the deleted row's number, it drops by one because rows behind the deleted one move
        /// up. With rows 1 to 3, row 3 selected and row 2 deleted gives 3 then 2, so the old row 3
        /// stays selected as new row 2; deleting the selected row 2 gives 1. With nothing selected,
        /// select ends at 0 and no row is selected.
        /// </summary>
        private void DelExAdvSearchItem(ExAdvSearchItem item)
        {
            try
            {
                if (item == null)
                {
                    return;
                }
                if (this.StackPanel_Items.Children.Count == 1)
                {
                    return;
                }

                int select = -1;
                for (int i = 0; i < this.StackPanel_Items.Children.Count; i++)
                {
                    ExAdvSearchItem Unit = this.StackPanel_Items.Children[i] as ExAdvSearchItem;
                    if (Unit != null)
                    {
                        if (Unit.IsSelected)
                        {
                            select = i;
                        }
                    }
                }

                select = select + 1;
                if (select >= item.Number)
                {
                    select = select - 1;
                }

                if (select < 0)
                {
                    select = -1;
                }

                this.StackPanel_Items.Children.Remove(item);
                this.RefreshOrder(select);
            }
            catch (Exception exp)
            {
                DbLogger.Logger.Error(Cult.GetSetting("A0013"), exp);//"高级搜索-DelExAdvSearchItem-:"
            }

        }

        /// <summary>
        /// Returns false with an error at the first bad condition, counting conditions from 1 in
        /// the message. A condition with no values passes only with the IsNull or IsNotNull sign;
        /// otherwise the message depends on whether the filter's TextList holds the text for key
        /// A0010.
        /// </summary>
        private bool IsAdvSearchTemplateVaild(MAdvSearchTemplateItem template, out string e)
        {
            e = string.Empty;
            if (template.Conditions == null || template.Conditions.Count <= 0)
            {
                e = Cult.GetSetting("A0009");//"高级搜索请添加条件";
                return false;
            }
            int index = 0;
            foreach (MAdvSearchColumnCondition condition in template.Conditions)
            {
                index++;
                if (condition.Filter == null)
                {
                    e = Cult.GetSetting("A0009");//"高级搜索请添加条件";
                    return false;
                }

                if (condition.Filter.ValueList == null || condition.Filter.ValueList.Count <= 0)
                {
                    if (condition.Filter.FilterSign != EFilterSign.IsNull && condition.Filter.FilterSign != EFilterSign.IsNotNull)
                    {
                        if (condition.Filter.TextList != null && condition.Filter.TextList.Contains(Cult.GetSetting("A0010")))
                        {
                            //"高级搜索第{0}个过滤项-{1}-输入的日期格式无效"
                            e = Cult.GetSetting("A0008") + index.ToString() + Cult.GetSetting("A0014") + condition.Column.Title + Cult.GetSetting("A0015");
                        }
                        else
                        {
                            //"高级搜索第{0}个过滤项-{1}-未输入过滤条件"
                            e = Cult.GetSetting("A0008") + index.ToString() + Cult.GetSetting("A0014") + condition.Column.Title + Cult.GetSetting("A0016");
                        }

                        return false;
                    }
                }
            }
            return true;
        }

        #endregion
    }
}
