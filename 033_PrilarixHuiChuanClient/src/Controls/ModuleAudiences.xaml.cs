/*
 * Backs a popup control for choosing audiences to include and exclude in targeting, and turns that
 * choice into a TargetAudiencesData result. The account id comes from SetDisplay or the targeting
 * condition-changed event; the add buttons use it to open an Audiences picker, and the data lookup
 * uses it to pick a database. Each select box has a backing KeyValueItem list that the add and
 * delete handlers keep in step. GetValue reads the select boxes and builds include (mode 1) and
 * exclude (mode 2) entries. SetValue rebuilds both lists from saved data, taking names from the
 * database where it can.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleAudiences.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAudiences : UserControlPopup, IResultFilter<TargetAudiencesData>
    {
        /// <summary>
        /// Account whose audiences are offered; it is passed to the Audiences picker and chooses
        /// the database index in GetSourcedata.
        /// </summary>
        private long _长Accountid_a = 0;
        /// <summary>
        /// Backing list for JwSelectBox_Include, keyed by the audience id as a string, so
        /// duplicates can be found by key.
        /// </summary>
        private List<KeyValueItem> _List包含 = new List<KeyValueItem>();
        private List<KeyValueItem> _List排除 = new List<KeyValueItem>();

        /// <summary>
        /// Read only in GetValue: when true, the early NotSet return for group-box key 0 is skipped
        /// and the select boxes are read anyway.
        /// </summary>
        private bool _定向人群;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDisplay(long accId)
        {
            _长Accountid_a = accId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleAudiences()
        {
            InitializeComponent();

            AddMsg();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddMsg()
        {
            TargetEvent.ConditionChangedEvent+=TargetEvent_ConditionChangedEvent;
            StackPanel_Audiences.Visibility=Visibility.Collapsed;
            JwGroupBox_Audiences.SelectionChanged+=JwGroupBox_Audiences_SelectionChanged;

            JwSelectBox_Include.DeleteItem+=JwSelectBox_Include_DeleteItem;
            JwButton_Include_Add.Click+=JwButton_Include_Add_Click;

            JwSelectBox_Exclude.DeleteItem+=JwSelectBox_Exclude_DeleteItem;
            JwButton_Exclude_Add.Click+=JwButton_Exclude_Add_Click;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TargetEvent_ConditionChangedEvent(long arg1, EOptTarget arg2, EObjectiveType arg3)
        {
            // Only the account id is used; the target and objective arguments are ignored here.
            SetDisplay(arg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Exclude_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each click creates a new picker for the current account, so nothing chosen in a
                // previous dialog carries over.
                Audiences xr = new Audiences(_长Accountid_a);
                if (ShellWindow.PopupShowDialog("定向 - 排除人群 - 添加", xr, Window.GetWindow(this)))
                {
                    // Merges by id rather than replacing: if the list already holds "5" and the
                    // picker returns 5 and 7, only 7 is appended.
                    foreach (GridAudienceItem _GridItem in xr.Result.Data)
                    {
                        if (_List排除.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                        {
                            _List排除.Add(new KeyValueItem
                            {
                                Key = _GridItem.AudienceId.ToString(),
                                Value = _GridItem.AudienceName,
                                Tag = _GridItem
                            });
                        }
                    }
                    // Rebinds the select box to the whole list, so items already in the list stay
                    // displayed next to the new ones.
                    JwSelectBox_Exclude.SetDataSource(_List排除);
                }
            }
            catch (Exception ex)
            {
                // Picker or binding errors are logged and swallowed, so the list may hold items
                // added before the failure without a rebind.
                LogHelper.Error("定向-排除人群-添加", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Include_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same merge-by-id flow as the exclude handler, but it fills _List包含 and its
                // select box.
                Audiences xr = new Audiences(_长Accountid_a);
                if (ShellWindow.PopupShowDialog("定向 - 包含人群 - 添加", xr, Window.GetWindow(this)))
                {
                    foreach (GridAudienceItem _GridItem in xr.Result.Data)
                    {
                        if (_List包含.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                        {
                            _List包含.Add(new KeyValueItem
                            {
                                Key = _GridItem.AudienceId.ToString(),
                                Value = _GridItem.AudienceName,
                                Tag = _GridItem
                            });
                        }
                    }
                    JwSelectBox_Include.SetDataSource(_List包含);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("定向-包含人群-添加", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwSelectBox_Exclude_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            // Removes the deleted key from the backing list; otherwise the next add would rebind
            // the full list and bring the item back.
            KeyValueItem _Temp = _List排除.Find(c => c.Key == aKvItem.Key);
            if (_Temp != null)
            {
                _List排除.Remove(_Temp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwSelectBox_Include_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            KeyValueItem _Temp = _List包含.Find(c => c.Key == aKvItem.Key);
            if (_Temp != null)
            {
                _List包含.Remove(_Temp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwGroupBox_Audiences_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 hides the include/exclude panel; any other key shows it.
            if (JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {
                StackPanel_Audiences.Visibility=Visibility.Collapsed;
            }
            else
            {
                StackPanel_Audiences.Visibility=Visibility.Visible;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<GridAudienceItem> GetSourcedata()
        {
            List<GridAudienceItem> xr = new List<GridAudienceItem>();
            // Reads every MaterialAudience row from the database chosen by the account id; the
            // result is used only to look up names in SetValue.
            foreach (Prilarix.Data.V3.DataReaderItem _DataReader in Prilarix.Data.V3.HuiChuan.MaterialAudience.Select(Prilarix.Data.V3.HuiChuan.MaterialAudience.Id, Prilarix.Data.V3.HuiChuan.MaterialAudience.PackageType, Prilarix.Data.V3.HuiChuan.MaterialAudience.Name, Prilarix.Data.V3.HuiChuan.MaterialAudience.CreateTime
                ).ExecuteDataReader(DBKeyHelper.GetDBIndex(_长Accountid_a)).Read())
            {

                GridAudienceItem _GridItem = new GridAudienceItem();
                // Id and package type are cast to string and then converted with a default of 0.
                _GridItem.AudienceId = MyConvert.ToInt((string)_DataReader[Prilarix.Data.V3.HuiChuan.MaterialAudience.Id], 0);
                int packageType = MyConvert.ToInt((string)_DataReader[Prilarix.Data.V3.HuiChuan.MaterialAudience.PackageType], 0);
                _GridItem.AudienceType = ((EAudiencePackageType)packageType).ToDesc();
                _GridItem.AudienceName = _DataReader[Prilarix.Data.V3.HuiChuan.MaterialAudience.Name].ToString();
                // Creation time is formatted as text for display.
                _GridItem.CreateTime = ((DateTime)_DataReader[Prilarix.Data.V3.HuiChuan.MaterialAudience.CreateTime]).ToString("yyyy/MM/dd HH:mm:ss");
                xr.Add(_GridItem);
            }

            return xr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            // IResultFilter entry point; it returns the same result as GetValue.
            return GetValue();
        }

        private readonly Result<TargetAudiencesData> _result = new Result<TargetAudiencesData>();

        public Result<TargetAudiencesData> Result => _result;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<TargetAudiencesData> GetValue()
        {
            TargetAudiencesData xr = new TargetAudiencesData();
            // With key 0 selected and _定向人群 false, the select boxes are ignored even if they still
            // hold items.
            if (!_定向人群 && JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {
                xr.AudienceTargeting=EAudienceTargeting.NotSet;
                return Result.Success(xr);
            }

            List<JwSelectBoxItem> _Include = JwSelectBox_Include.GetItems();
            List<JwSelectBoxItem> _Exclude = JwSelectBox_Exclude.GetItems();

            // Having nothing chosen in either box also gives NotSet rather than an empty Audiences
            // array.
            if (_Include.Count <= 0 && _Exclude.Count <= 0)
            {
                xr.AudienceTargeting=EAudienceTargeting.NotSet;
                return Result.Success(xr);
            }

            List<AudienceType> _items = new List<AudienceType>();
            foreach (JwSelectBoxItem item in _Include)
            {
                _items.Add(new AudienceType
                {
                    Audience = item.Key.ToLong(),
                    Mode = 1,
                    AudienceName = item.Value
                });
            }
            foreach (JwSelectBoxItem item in _Exclude)
            {
                // Checks each exclude key against every entry built so far. With include {3} and
                // exclude {3,4}, the check fails on 3 and returns a failure naming that item, and
                // no data is returned.
                if (_items.Find(c => c.Audience.Value.ToString() == item.Key) != null)
                {
                    return Result.Fail("排除人群已被选择为包含人群：" + item.Value);
                }
                _items.Add(new AudienceType
                {
                    Audience = item.Key.ToLong(),
                    Mode = 2,
                    AudienceName = item.Value
                });
            }
            // Entries are in order: includes first, then excludes.
            xr.Audiences = _items.ToArray();
            // Include {3} and exclude {4} gives IncludeAndExclude with two entries; include only
            // gives Include, and exclude only gives Exclude.
            if (_Include.Count > 0 && _Exclude.Count > 0)
            {
                xr.AudienceTargeting=EAudienceTargeting.IncludeAndExclude;
            }
            else if (_Include.Count > 0)
            {
                xr.AudienceTargeting=EAudienceTargeting.Include;
            }
            else if (_Exclude.Count > 0)
            {
                xr.AudienceTargeting=EAudienceTargeting.Exclude;
            }
            return Result.Success(xr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(TargetAudiencesData data)
        {
            // Clears both lists first, so loaded data replaces any earlier selection instead of
            // merging with it.
            _List包含.Clear();
            _List排除.Clear();

            JwGroupBox_Audiences.SetSelectedByKey<int>(0);

            // Null data, NotSet targeting, or no audiences leaves key 0 selected and both boxes
            // empty.
            if (data == null || (data.AudienceTargeting == EAudienceTargeting.NotSet
                                 || data.Audiences == null || data.Audiences.Length == 0))
            {
                JwGroupBox_Audiences.SetSelectedByKey<int>(0);
            }
            else
            {
                // Loads the source rows once for all items, not once per audience.
                List<GridAudienceItem> _Sourcedata = GetSourcedata();
                foreach (AudienceType item in data.Audiences)
                {
                    KeyValueItem _kv = new KeyValueItem();
                    _kv.Key = item.Audience.Value.ToString();
                    _kv.Tag = item;
                    GridAudienceItem _GridItem = _Sourcedata.Find(c => c.AudienceId == item.Audience);
                    if (_GridItem != null)
                    {
                        _kv.Value = _GridItem.AudienceName;
                    }
                    else
                    {
                        // Without a matching database row, the id text is shown as the name.
                        _kv.Value = _kv.Key;
                    }
                    // Only mode 1 counts as include; every other mode value goes to the exclude
                    // list.
                    switch (item.Mode)
                    {
                        case 1:
                            _List包含.Add(_kv);
                            break;
                        default:
                            _List排除.Add(_kv);
                            break;
                    }
                }

                // Selects key 1, the non-zero choice under which GetValue reads the select boxes.
                JwGroupBox_Audiences.SetSelectedByKey<int>(1);
            }

            // Both boxes are rebound on every path, so an empty load also clears what was shown
            // before.
            JwSelectBox_Include.SetDataSource(_List包含);
            JwSelectBox_Exclude.SetDataSource(_List排除);
        }

    }
}
