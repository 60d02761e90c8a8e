/*
 * Edits an app-targeting condition made of app category ids and app names, for the account held in
 * _accid. The user adds entries through the AppCategory and AppName popups, which are merged into
 * two backing lists without duplicate keys and bound to the two select boxes. The group box
 * switches the condition off (key 0) or on (any other key, shown panel). GetValue reads the chosen
 * keys back from the select boxes and checks them. SetValue loads saved data, using a database
 * lookup to show category names.
 */
using Prilarix.Common;
using Prilarix.Control;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleApp.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleApp : UserControlPopup, IResultFilter<TargetAppData>
    {
        /// <summary>
        /// Account id for the popups and the category lookup; it is set by the constructor, by
        /// SetAccid and by every ConditionChangedEvent, so the latest of these wins.
        /// </summary>
        private long _accid = 0;
        private List<KeyValueItem> _listApp = new List<KeyValueItem>();
        private List<KeyValueItem> _listAppName = new List<KeyValueItem>();

        private readonly Result<TargetAppData> _result = new Result<TargetAppData>();
        public Result<TargetAppData> Result{ get { return _result; } }
        
        public ModuleApp(long aAccId) : this()
        {
            _accid = aAccId;
        }

        public ModuleApp()
        {
            InitializeComponent();

            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;

            // Starts hidden to match the "off" state; the SelectionChanged handler changes it from
            // here on.
            StackPanel_App.Visibility = Visibility.Hidden;

            JwGroupBox_App.SelectionChanged += JwGroupBox_App_SelectionChanged;
            JwSelectBox_Category.DeleteItem += JwSelectBox_Category_DeleteItem;
            JwButton_Category_Add.Click += JwButton_Category_Add_Click;

            JwSelectBox_Name.DeleteItem += JwSelectBox_Name_DeleteItem;
            JwButton_Name_Add.Click += JwButton_Name_Add_Click;
        }

        private void TargetEvent_ConditionChangedEvent(long accId, EOptTarget target, EObjectiveType type)
        {
            _accid = accId;
        }

        private void JwButton_Category_Add_Click(object sender, RoutedEventArgs e)
        {
            AppCategory aac = new AppCategory(_accid);
            if (ShellWindow.PopupShowDialog(".", aac, Window.GetWindow(this)))
            {
                // Only keys not already in _listApp are added, so picking an existing category
                // again adds nothing; the whole list is then rebound.
                foreach (KeyValueUnionItem _Item in aac.Result.Data)
                {
                    if (_listApp.Find((c) => { return c.Key == _Item.Key; }) == null)
                    {
                        _listApp.Add(_Item);
                    }
                }
                JwSelectBox_Category.SetDataSource(_listApp);
            }
        }
        private void JwSelectBox_Category_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            // Keeps the backing list in step with the box, so a removed key can be added again
            // later by the add popup.
            KeyValueItem _item = _listApp.Find((c) => { return c.Key == aKvItem.Key; });
            if (_item != null)
            {
                _listApp.Remove(_item);
            }
        }

        private void JwButton_Name_Add_Click(object sender, RoutedEventArgs e)
        {
            AppName aan = new AppName(_accid);
            if (ShellWindow.PopupShowDialog(".", aan, Window.GetWindow(this)))
            {
                // Each returned string is used as both key and display value, and duplicates are
                // skipped by key.
                foreach (var _Item in aan.Result.Data)
                {
                    if (_listAppName.Find((c) => { return c.Key == _Item; }) == null)
                    {
                        _listAppName.Add(new KeyValueItem() { Key = _Item,Value = _Item });
                    }
                }
                JwSelectBox_Name.SetDataSource(_listAppName);
            }
        }
        private void JwSelectBox_Name_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            KeyValueItem _item = _listAppName.Find((c) => { return c.Key == aKvItem.Key; });
            if (_item != null)
            {
                _listAppName.Remove(_item);
            }
        }

        private void JwGroupBox_App_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 means the condition is off; any other key shows the entry panel.
            if (JwGroupBox_App.GetSelectedKey<int>() == 0)
            {
                StackPanel_App.Visibility = Visibility.Hidden;
            }
            else
            {
                StackPanel_App.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Builds key, name and parent-id strings for each row the query returns, from the database
        /// chosen by DBKeyHelper.GetDBIndex(accId). SetValue uses it to turn stored category ids
        /// into names.
        /// </summary>
        internal static List<KeyValueUnionItem> GetAppCategoryMainCategory(long accId)
        {
            List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
            var rows = MaterialAppCategory.Select(
                                    MaterialAppCategory.Id,
                                    MaterialAppCategory.Name,
                                    MaterialAppCategory.ParentId
                                    ).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read();
            foreach (var reader in rows)
            {
                KeyValueUnionItem _item = new KeyValueUnionItem();
                _item.Key = reader[MaterialAppCategory.Id].ToString();
                _item.Value = reader[MaterialAppCategory.Name].ToString();
                _item.Parent = reader[MaterialAppCategory.ParentId].ToString();
                list.Add(_item);
            }
            return list;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<TargetAppData> GetValue()
        {
            // When off, success carries null data rather than an empty TargetAppData.
            if (JwGroupBox_App.GetSelectedKey<int>() == 0)
            {
                return Result.Success(null);
            }

            TargetAppData _data = new TargetAppData();
            // Values come from the select boxes' current keys, not from _listApp or _listAppName.
            _data.Appcategory = JwSelectBox_Category.GetItemsKeys<long>().ToArray();
            _data.App = JwSelectBox_Name.GetItemsKeys<string>().ToArray();

            // At least one of the two lists must be non-empty; for example no names and 3
            // categories passes this check.
            if (_data.App == null || _data.App.Length == 0)
            {
                if (_data.Appcategory == null || _data.Appcategory.Length == 0)
                {
                    return Result.Fail("应设置一项应用类别或应用名称");
                }
            }
            // The caps are inclusive: 10 categories pass, 11 fail; 100 names pass, 101 fail.
            if (_data.Appcategory != null && _data.Appcategory.Length > 10)
            {
                return Result.Fail("应用类别不应该超过10项");
            }
            if (_data.App != null && _data.App.Length > 100)
            {
                return Result.Fail("应用名称不应该超过100项");
            }

            return Result.Success(_data);
        }
        /// <summary>
        /// Replaces both lists, and it depends on _accid already being set, because the category
        /// names are looked up for that account.
        /// </summary>
        public void SetValue(TargetAppData data)
        {
            _listApp.Clear();
            _listAppName.Clear();

            // Null data, or data with both arrays null or empty, loads as "off".
            if (data == null || (((data.App == null || data.App.Length == 0) && (data.Appcategory == null || data.Appcategory.Length == 0))))
            {
                JwGroupBox_App.SetSelectedByKey<int>(0);
            }

            else
            {
                if (data.App != null)
                {
                    foreach (var _item in data.App)
                    {
                        _listAppName.Add(new KeyValueItem() { Key = _item, Value = _item });
                    }
                }

                // One query serves all the category ids below, rather than one query per id.
                var res = GetAppCategoryMainCategory(_accid);

                if (data.Appcategory != null)
                {
                    foreach (var item in data.Appcategory)
                    {
                        KeyValueItem _item = new KeyValueItem();
                        _item.Key = item.ToString();
                        // Ids are matched as strings; an id with no row keeps its id as the
                        // display text, so 42 shows as "42".
                        var _res = res.Find((c) => { return c.Key == item.ToString(); });
                        if (_res != null)
                        {
                            _item.Value = _res.Value;
                        }
                        else
                        {
                            _item.Value = _item.Key;
                        }
                        _listApp.Add(_item);
                    }
                }

                JwGroupBox_App.SetSelectedByKey<int>(1);
            }

            // Both boxes are rebound in either branch, so loading "off" also empties them.
            JwSelectBox_Category.SetDataSource(_listApp);
            JwSelectBox_Name.SetDataSource(_listAppName);
        }

        public void SetAccid(long aAccid)
        {
            _accid = aAccid;
        }
    }
}
