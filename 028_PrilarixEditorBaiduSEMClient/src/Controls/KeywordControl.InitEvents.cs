/*
 * Wires the keyword screen's toolbar buttons, grid, context menu, batch menu and configurable
 * hotkeys to their handlers, and turns advanced-search filters into WhereBuilder conditions. The
 * constructor runs in a fixed order: it loads the XAML elements, subscribes to them, creates the
 * search cache, then loads data. The hotkey command handlers reuse the button click handlers,
 * passing null sender and arguments. The GetAdvSearch_* methods each read one MSearchFilter and
 * return a WhereBuilder. On an exception they log it and return whatever was built so far.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.SEM;
using QuaveNor.V3;
using Microsoft.Win32;
using Prilarix.Control;
using AccItem=QuaveNor.Ellanix.V4.Account.AccItem;
using SelectedIndex = QuaveNor.Ellanix.V4.SelectedIndex<long>;
using Sem = Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// KeywordControl.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {
        /// <summary>
        /// InitializeComponent must come first because InitEvents subscribes to named XAML
        /// elements, which are null until it runs. The search cache is created after the events are
        /// wired and before InitData, so data loading can already use it.
        /// </summary>
        public KeywordControl()
        {
            InitializeComponent();
            InitEvents();
            // The cache is built over a new search connection and keyed by the account id and
            // keyword id columns.
            searchCache = new SearchCache(GetSearchConnection(), new Column[] { Sem.Account.AccountId, Sem.KeywordList.KeywordId });
            searchCache.IsOpenNewConnGetCount = true;
            InitData();
        }

        /// <summary>
        /// Subscribes every button, menu item and grid event of the control. The toolbar and the
        /// context menu share handlers, so a click from either place runs the same code. Each
        /// hotkey is bound only if HotkeyManager returns a definition for its name.
        /// </summary>
        private void InitEvents()
        {
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            JwButtonBoxItem_Delete.Click += Button_Delete_Click;
            JwButtonBoxItem_DeleteReAdd.Click += Button_DeleteReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_Import.Click += Button_Import_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            MenuItem_Option1.Click += MenuItem_Option1_Click;
            MenuItem_Option2.Click += MenuItem_Option2_Click;
            MenuItem_Option3.Click += MenuItem_Option3_Click;
            MenuItem_Option4.Click += MenuItem_Option4_Click;
            MenuItem_Option5.Click += MenuItem_Option5_Click;
            MenuItem_Option6.Click += MenuItem_Option6_Click;
            Button_SetTrackUrl.Click += Button_SetTrackUrl_Click;
            JwButtonBoxItem_QueryOutput.Click += QueryOutput_Click;
            JwButtonBoxItem_TrafficReport.Click += TrafficReport_Click;
            JwDataGrid_Keyword.SelectionChanged += JwDataGrid_Keyword_SelectionChanged;
            JwDataGrid_Keyword.SelectedCountChanged += JwDataGrid_Keyword_SelectedCountChanged;
            JwDataGrid_Keyword.ColumnHeaderChanged += JwDataGrid_Keyword_ColumnHeaderChanged;
            JwDataGrid_Keyword.LoadData += JwDataGrid_Keyword_LoadData;
            // This is assigned with = rather than +=, so it replaces any delegate already set
            // instead of adding another.
            JwDataGrid_Keyword.GetSearchIndex = JwDataGrid_Keyword_GetSearchIndex;
            JwDataGrid_Keyword.SearchWatermark = "Keyword";
            // 154.ToString() yields "154", so the unique search key becomes "Keyword_154".
            JwDataGrid_Keyword.SearchUnique = "Keyword_" + 154.ToString();
            //批量需求菜单
            syplWIlj8c.Click += BatchMenu_Click;
            // Together with the item subscribed just above, these ten menu items all route to the
            // single BatchMenu_Click handler.
            SCvlG99F5j.Click += BatchMenu_Click;
            hNTlt6guZ9.Click += BatchMenu_Click;
            W22lh43ws3.Click += BatchMenu_Click;
            fvwlfQYNNS.Click += BatchMenu_Click;
            ECClNEEWyZ.Click += BatchMenu_Click;
            buBlxcgVIa.Click += BatchMenu_Click;
            BhilPyR7tj.Click += BatchMenu_Click;
            VvNlFsSWd6.Click += BatchMenu_Click;
            sxlleXqu7k.Click += BatchMenu_Click;
            RwPllgxn3l.Click += BatchMenu_Click;
            JwDataGrid_Keyword.MouseDoubleClick += JwDataGrid_Keyword_MouseDoubleClick;
            JwDataGrid_Keyword.TrackingFilterEvent += JwDataGrid_Keyword_TrackingFilter;
            JwDataGrid_Keyword.TrackingSortChangedEvent += JwDataGrid_Keyword_TrackingSortChanged;
            JwDataGrid_Keyword.TrackingTextSearchEvent += JwDataGrid_Keyword_TrackingTextSearch;
            // The edit panel starts disabled. It does not hold the selection itself: it asks the
            // control for selected keys, extra selected keys, the selected count and the account
            // through these callbacks, and calls RefreshAfterEdit once an edit is done.
            KeywordEdit.IsEnabled = false;
            KeywordEdit.GetSelectedKey += KeywordEdit_GetSelectedKey;
            KeywordEdit.GetExSelectedKey += KeywordEdit_GetExSelectedKey;
            KeywordEdit.GetSelectedCount += KeywordEdit_GetSelectedCount;
            KeywordEdit.RefreshGrid += RefreshAfterEdit;
            KeywordEdit.getSelectAccount += KeywordEdit_GetSelectAccount;
            // With these paths the combo box shows each item's Text property, and SelectedValue
            // returns its Value property. Items put into it need both properties.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "Value";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Text";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Runs after the combo box's paths and event handlers are set, so the saved searches
            // it loads are shown with the right members.
            InitAdvSearch();
            //右键菜单
            Menu_Copy.Click += Button_Copy_Click;
            // The right-click menu reuses the toolbar handlers, so a menu action and its button
            // behave the same way.
            Menu_Cut.Click += Button_Cut_Click;
            Menu_Paste.Click += Button_Paste_Click;
            Menu_Delete.Click += Button_Delete_Click;
            Menu_DeleteReAdd.Click += Button_DeleteReAdd_Click;
            Menu_Restore.Click += Button_Restore_Click;
            Menu_Upload.Click += Button_Upload_Click;
            Menu_Export.Click += Button_Export_Click;
            Menu_SelectAll.Click += SelectAll_Click;
            Menu_CopyName.Click += CopyName_Click;

            //快捷键
            HotkeyModel hotkey = null;
            // Each hotkey block follows the same pattern. If the name has no configured hotkey,
            // neither the command binding nor the key binding gets a command, and that shortcut
            // does nothing. The key binding reads its command back from the command binding so
            // both refer to the same command instance.
            hotkey = HotkeyManager.GetHotkey("ExtraA");
            if (hotkey != null)
            {
                CommandBinding_ExtraA.Command = extraACommand;
                CommandBinding_ExtraA.Executed += ExtraA_Executed;
                KeyBinding_ExtraA.Key = hotkey.Key;
                KeyBinding_ExtraA.Modifiers = hotkey.Modifier;
                KeyBinding_ExtraA.Command = CommandBinding_ExtraA.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Add");
            if (hotkey != null)
            {
                CommandBinding_Add.Command = addCommand;
                CommandBinding_Add.Executed += AddCommand_Executed;
                KeyBinding_Add.Key = hotkey.Key;
                KeyBinding_Add.Modifiers = hotkey.Modifier;
                KeyBinding_Add.Command = CommandBinding_Add.Command;
            }
            hotkey = HotkeyManager.GetHotkey("AddBatch");
            if (hotkey != null)
            {
                CommandBinding_AddBatch.Command = addBatchCommand;
                CommandBinding_AddBatch.Executed += AddBatchCommand_Executed;
                KeyBinding_AddBatch.Key = hotkey.Key;
                KeyBinding_AddBatch.Modifiers = hotkey.Modifier;
                KeyBinding_AddBatch.Command = CommandBinding_AddBatch.Command;
            }
            hotkey = HotkeyManager.GetHotkey("DeleteReAdd");
            if (hotkey != null)
            {
                CommandBinding_DeleteReAdd.Command = deleteReAddCommand;
                CommandBinding_DeleteReAdd.Executed += DeleteReAddCommand_Executed;
                KeyBinding_DeleteReAdd.Key = hotkey.Key;
                KeyBinding_DeleteReAdd.Modifiers = hotkey.Modifier;
                KeyBinding_DeleteReAdd.Command = CommandBinding_DeleteReAdd.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Maximize");
            if (hotkey != null)
            {
                CommandBinding_Maximize.Command = maximizeCommand;
                CommandBinding_Maximize.Executed += Maximize_Executed;
                KeyBinding_Maximize.Key = hotkey.Key;
                KeyBinding_Maximize.Modifiers = hotkey.Modifier;
                KeyBinding_Maximize.Command = CommandBinding_Maximize.Command;
            }
            hotkey = HotkeyManager.GetHotkey("ExtraB");
            if (hotkey != null)
            {
                CommandBinding_ExtraB.Command = extraBCommand;
                CommandBinding_ExtraB.Executed += ExtraB_Executed;
                KeyBinding_ExtraB.Key = hotkey.Key;
                KeyBinding_ExtraB.Modifiers = hotkey.Modifier;
                KeyBinding_ExtraB.Command = CommandBinding_ExtraB.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Copy");
            if (hotkey != null)
            {
                CommandBinding_Copy.Command = copyCommand;
                CommandBinding_Copy.Executed += CopyCommand_Executed;
                KeyBinding_Copy.Key = hotkey.Key;
                KeyBinding_Copy.Modifiers = hotkey.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }
            hotkey = HotkeyManager.GetHotkey("ExtraC");
            if (hotkey != null)
            {
                CommandBinding_ExtraC.Command = extraCCommand;
                CommandBinding_ExtraC.Executed += ExtraC_Executed;
                KeyBinding_ExtraC.Key = hotkey.Key;
                KeyBinding_ExtraC.Modifiers = hotkey.Modifier;
                KeyBinding_ExtraC.Command = CommandBinding_ExtraC.Command;
            }
            // The Cut shortcut is the last binding. Like the others, it only takes effect when
            // HotkeyManager has a "Cut" entry.
            hotkey = HotkeyManager.GetHotkey("Cut");
            if (hotkey != null)
            {
                CommandBinding_Cut.Command = cutCommand;
                CommandBinding_Cut.Executed += CutCommand_Executed;
                KeyBinding_Cut.Key = hotkey.Key;
                KeyBinding_Cut.Modifiers = hotkey.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }
        }

        #region ExGridData
        /// <summary>
        /// Builds a numeric equality or inequality condition on the column. For each filter entry,
        /// the text is first mapped to codes through CommonFilterHelper.GetCode for keyword
        /// material. When that returns null, the matching ValueList entry is converted with
        /// ToInt(0) instead. The loop runs to ValueList.Count but indexes TextList, so TextList
        /// must be at least as long. Otherwise the index exception is caught, logged, and an empty
        /// builder is returned.
        /// </summary>
        private WhereBuilder GetAdvSearch_NumSearch(SqlColumn column, MSearchFilter filter)
        {
            var where = new WhereBuilder();

            try
            {
                Column col = column.Column;

                List<long> list = new List<long>();
                for (int i = 0; i < filter.FilterItem.ValueList.Count; i++)
                {
                    string text = filter.FilterItem.TextList[i];
                    var data = CommonFilterHelper.GetCode(QuaveNor.EMaterialType.Keyword, text);
                    if (data != null)
                    {
                        list.AddRange(data);
                    }
                    else
                    {
                        list.Add(filter.FilterItem.ValueList[i].ToInt(0));
                    }
                }
                // If no values came out, the list becomes the single value 999999, so the
                // comparison below never gets an empty array.
                if (list.Count <= 0)
                {
                    list = new List<long>() { 999999 };
                }
                //根据类型处理
                switch (filter.FilterItem.FilterSign)
                {
                    // Equal, Exist and StrictMatch all produce one equality test against the
                    // collected values. Whenever the first value reads "0", 410 is appended on
                    // every pass. Tracing list {0, 5}: the first pass adds 0 then 410, and the
                    // second adds 5 then 410 again, giving {0, 410, 5, 410}.
                    case EFilterSign.Equal:
                    case EFilterSign.Exist:
                    case EFilterSign.StrictMatch:
                        {
                            List<Value> list1 = new List<Value>();
                            foreach (var item in list)
                            {
                                list1.Add(new Value(item));
                                if ((string)list1[0] == "0")
                                {
                                    list1.Add(410);
                                }
                            }
                            where.And(col == list1.ToArray());
                            break;
                        }
                    // The negated signs compare with != against exactly the collected values, with
                    // nothing extra appended.
                    case EFilterSign.NotExist:
                    case EFilterSign.NotStrictMatch:
                    case EFilterSign.NotEqual:
                        {

                            List<Value> list1 = new List<Value>();
                            foreach (var item in list)
                            {
                                list1.Add(new Value(item));
                            }
                            where.And(col != (list1.ToArray()));
                            break;
                        }
                    // Any other sign returns the builder with no condition added.
                    default:
                        return where;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("获取数值检索信息异常", ex);
                return where;
            }



            return where;
        }
        /// <summary>
        /// Builds a condition for list-valued filters. Null entries in ValueList are skipped and
        /// the others are converted with ToInt(0). Each id is wrapped in commas, so 12 becomes
        /// ",12,", and the strings are combined with the column's * operator. The filter sign is
        /// not consulted here.
        /// </summary>
        private WhereBuilder GetAdvSearch_ListSearch(SqlColumn column, MSearchFilter filter)
        {
            var where = new WhereBuilder();
            try
            {
                Column col = column.Column;

                //判断是否默认值。 如果不是， 则获取ids
                List<int> ids = new List<int>();
                foreach (var item in filter.FilterItem.ValueList)
                {
                    if (item != null)
                    {
                        ids.Add(item.ToInt(0));
                    }
                }

                //根据类型处理
                List<Value> list = new List<Value>();
                foreach (int item in ids)
                {
                    list.Add("," + item + ",");
                }
                where.And(col * list.ToArray());//%优化
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取列表检索信息异常", ex);
                return where;
            }
            return where;
        }
        /// <summary>
        /// Builds price conditions that fall back to the group's MaxPrice when the keyword column
        /// is 0. For Equal, a row matches if the column equals the value, or if the column is 0 and
        /// Sem.GroupEditor.MaxPrice equals it. Every case reads ValueList[0], and InRange also
        /// needs ValueList[1]. A short list throws, which is logged, and the builder returned as it
        /// stands.
        /// </summary>
        private WhereBuilder GetAdvSearch_PricbrilaVia(SqlColumn column, MSearchFilter filter)
        {
            var where = new WhereBuilder();

            try
            {
                Column col = column.Column;

                //根据类型处理
                switch (filter.FilterItem.FilterSign)
                {
                    case EFilterSign.Equal:
                        {
                            List<Value> list = new List<Value>();
                            list.Add(new Value(filter.FilterItem.ValueList[0]));
                            where.And(col == list.ToArray() | Sem.GroupEditor.MaxPrice == list.ToArray() & col == 0);
                            break;
                        }
                    case EFilterSign.NotEqual:
                        {
                            List<Value> list = new List<Value>();
                            list.Add(new Value(filter.FilterItem.ValueList[0]));
                            where.And(col != list.ToArray() & Sem.GroupEditor.MaxPrice != list.ToArray());
                            break;
                        }
                    // Adds two Or branches with bounds passed as strings. Either the column lies
                    // between the two values, or the column is 0 and MaxPrice lies between them.
                    // With values 1 and 5, a keyword priced 0 in a group with MaxPrice 3 matches
                    // through the second branch.
                    case EFilterSign.InRange:
                        {
                            List<Value> list = new List<Value>();
                            list.Add(new Value(filter.FilterItem.ValueList[0]));
                            where.Or(col >= filter.FilterItem.ValueList[0].ToString() & col <= filter.FilterItem.ValueList[1].ToString());
                            where.Or(Sem.GroupEditor.MaxPrice >= filter.FilterItem.ValueList[0].ToString() & Sem.GroupEditor.MaxPrice <= filter.FilterItem.ValueList[1].ToString() & col == 0);
                            break;
                        }
                    // GreaterEqual and GreaterThan each add two Or branches: the column compared
                    // with the first value, or the column being 0 while MaxPrice is compared the
                    // same way.
                    case EFilterSign.GreaterEqual:
                        {
                            List<Value> list = new List<Value>();
                            list.Add(new Value(filter.FilterItem.ValueList[0]));
                            where.Or((col > filter.FilterItem.ValueList[0].ToString()));
                            where.Or(Sem.GroupEditor.MaxPrice > filter.FilterItem.ValueList[0].ToString() & col == 0);
                            break;
                        }
                    case EFilterSign.GreaterThan:
                        {
                            List<Value> list = new List<Value>();
                            list.Add(new Value(filter.FilterItem.ValueList[0]));
                            where.Or((col >= filter.FilterItem.ValueList[0].ToString()));
                            where.Or(Sem.GroupEditor.MaxPrice >= filter.FilterItem.ValueList[0].ToString() & col == 0);
                            break;
                        }
                    // LessThan and LessEqual replace the builder outright rather than adding to
                    // it. Both the column and MaxPrice must satisfy the bound, and there is no
                    // branch for a column value of 0.
                    case EFilterSign.LessThan:
                        {
                            List<Value> list = new List<Value>();
                            list.Add(new Value(filter.FilterItem.ValueList[0]));
                            where = col < filter.FilterItem.ValueList[0].ToString() & Sem.GroupEditor.MaxPrice < filter.FilterItem.ValueList[0].ToString();
                            break;
                        }
                    case EFilterSign.LessEqual:
                        {
                            List<Value> list = new List<Value>();
                            list.Add(new Value(filter.FilterItem.ValueList[0]));
                            where = col <= filter.FilterItem.ValueList[0].ToString() & Sem.GroupEditor.MaxPrice <= filter.FilterItem.ValueList[0].ToString();
                            break;
                        }
                    default:
                        return where;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("获取数值检索信息异常", ex);
                return where;
            }


            return where;
        }
        /// <summary>
        /// Builds the valid/invalid status condition. With exactly two selected values it returns
        /// null rather than an empty builder, so callers have to accept null. Otherwise the first
        /// value decides, and a null or empty list leaves status at 0, which takes the valid
        /// branch.
        /// </summary>
        private WhereBuilder GetAdvSearch_StatusSearch(SqlColumn column, MSearchFilter filter)
        {
            var where = new WhereBuilder();

            try
            {
                Column col = column.Column;
                var values = filter.FilterItem.ValueList;
                int status = 0;
                //有效、无效同时选中时不过滤
                if (values != null && values.Count == 2)
                {
                    return null;
                }
                if (values != null && values.Count > 0)
                {
                    status = values[0].ToInt(0);
                }

                // Valid means LocalStatus is non-empty, not "DELETE" and not null, or RepeatTag is
                // non-zero and not null. The else branch is the exact negation, so a row falls on
                // one side only. For example, status 1 selects rows whose LocalStatus is empty,
                // "DELETE" or null and whose RepeatTag is 0 or null.
                if (status == 0)
                {
                    //有效
                    where = Sem.KeywordEditor.LocalStatus != "" & Sem.KeywordEditor.LocalStatus != "DELETE" & Sem.KeywordEditor.LocalStatus != new Value(null);//LocalStatus 本地状态
                    where.Or(Sem.KeywordEditor.RepeatTag != 0 & Sem.KeywordEditor.RepeatTag != new Value(null));
                }
                else
                {
                    //无效
                    where.And(Sem.KeywordEditor.LocalStatus == "" | Sem.KeywordEditor.LocalStatus == "DELETE" | Sem.KeywordEditor.LocalStatus == new Value(null));
                    where.And(Sem.KeywordEditor.RepeatTag == 0 | Sem.KeywordEditor.RepeatTag == new Value(null));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取推广状态检索信息异常", ex);
                return where;
            }


            return where;
        }
        #endregion

        #region ... JwDataGrid
        /// <summary>
        /// Double-clicking a row passes that keyword's group id, as a one-element string list, to
        /// SetSelectGroup. Nothing happens if the selection is not a KeywordItem or if nobody
        /// subscribes to SetSelectGroup.
        /// </summary>
        private void JwDataGrid_Keyword_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            KeywordItem item = JwDataGrid_Keyword.GetSelectedData() as KeywordItem;
            if (item == null)
            {
                return;
            }
            SetSelectGroup?.Invoke(new List<string>() { MyConvert.ToString(item.groupid) });
        }
        #endregion

        #region ... 快捷键
        /// <summary>
        /// Each hotkey handler calls the matching click handler with null sender and null event
        /// args. Those handlers therefore cannot rely on either argument. Any exception is logged
        /// here instead of escaping the command routing.
        /// </summary>
        private void AddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Same forwarding as above, for the batch add action.
        /// </summary>
        private void AddBatchCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Same forwarding as above, for the delete-and-re-add action.
        /// </summary>
        private void DeleteReAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Same forwarding as above, for copy.
        /// </summary>
        private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Same forwarding as above, for cut, which closes the shortcut handlers.
        /// </summary>
        private void CutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        #endregion
    }
}
