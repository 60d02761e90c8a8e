/*
 * Shows a popup for picking interest entries from a two-level union box and reports the picks as
 * UminterestModel records. The box is filled once at construction from a JSON list. Its selection
 * changes are mirrored into the private ids and items lists, which feed a chip list the user can
 * delete from or clear. Deletions and clears push the remaining keys back into the union box.
 * Callers restore a selection through either SetValue overload and read it back through GetValue
 * or ResultFilter.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// UmInterest.xaml 的交互逻辑
    /// </summary>
    public partial class UmInterest : SmartCreateControlPopup, IResultFilter<List<UminterestModel>>
    {
        /// <summary>
        /// Keys of the selected entries; handlers rebuild the union box selection from this list.
        /// </summary>
        private List<string> ids = new List<string>();
        /// <summary>
        /// Chips shown in JwSelectBox_UmInterest; each chip carries the same Key as an entry in
        /// ids.
        /// </summary>
        private List<JwSelectBoxItem> items = new List<JwSelectBoxItem>();
        public Result<List<UminterestModel>> Result { get; private set; } = new Result<List<UminterestModel>>();
        public UmInterest()
        {
            InitializeComponent();
            // Load must follow InitializeComponent because it uses the named controls.
            Load();
        }

        private void Load()
        {
            // The box is filled before the handlers below are attached, so no selection event
            // raised while filling reaches them.
            MyJwUnionBox.SetDataSource(GetUminterestUnionDatas());
            JwButton_All_0.Click += JwButton_All_Click;
            JwButton_All_1.Click += JwButton_All_1_Click;
            MyJwUnionBox.SelectionChanged += MyJwUnionBox_SelectionChanged;
            JwSelectBox_UmInterest.DeleteItem += JwSelectBox_UmInterest_DeleteItem;
            JwGroupBox_UmInterest.SelectionChanged += JwGroupBox_UmInterest_SelectionChanged;
            JwButton_Clear.Click += JwButton_Clear_Click;
        }

        private void JwButton_Clear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Passing the empty array deselects everything in the union box; items is then emptied
            // and rebound so the chip list is blank.
            ids.Clear();
            MyJwUnionBox.SetSelectedKeys(ids.ToArray());
            items.Clear();
            JwSelectBox_UmInterest.SetDataSource(items);
        }

        /// <summary>
        /// The interest box is shown only when the chosen group key equals
        /// HChat2Languages.CqId1206. Other choices only collapse it and keep the selection, so
        /// GetValue still reports it.
        /// </summary>
        private void JwGroupBox_UmInterest_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if ((sender as JwGroupBox).GetSelectedItem().Key == HChat2Languages.CqId1206)
            {
                Box_UmInterest.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                Box_UmInterest.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Drops the chip and its key, then reapplies the remaining keys so the union box deselects
        /// the deleted entry too.
        /// </summary>
        private void JwSelectBox_UmInterest_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            items.Remove(arg2);
            ids.Remove(arg2.Key);
            MyJwUnionBox.SetSelectedKeys(ids.ToArray());
        }

        /// <summary>
        /// Applies the delta reported by the union box: each added entry becomes a chip and a key,
        /// and each removed entry is taken out of both lists.
        /// </summary>
        private void MyJwUnionBox_SelectionChanged(List<KeyValueUnionItem> addKeys, List<KeyValueUnionItem> removeKeys)
        {
            foreach (var item in addKeys)
            {
                var si = new JwSelectBoxItem();
                si.Key = item.Key;
                si.Value = item.Value;
                items.Add(si);
                ids.Add(item.Key);
            }
            foreach (var item in removeKeys)
            {
                var _item = items.Find(a => a.Key == item.Key);
                if (_item != null)
                {
                    items.Remove(_item);
                }
                // A removed key is taken out of ids even when no matching chip was found.
                ids.Remove(item.Key);
            }
            // The whole chip list is rebound once after the delta is applied.
            JwSelectBox_UmInterest.SetDataSource(items);
        }

        /// <summary>
        /// Toggles the level-1 entries listed in JwUnionBoxItem_1. Suppose it lists 4 items. If 4
        /// selected level-1 items have their parent, all 4 keys are removed; if only 3 do, the
        /// whole level is selected.
        /// </summary>
        private void JwButton_All_1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                List<string> _ids = new List<string>();
                string parentId = string.Empty;
                foreach (JwUnionBoxItem item in JwUnionBoxItem_1.Items)
                {
                    _ids.Add(item.Key);
                    // parentId ends up as the Parent of the last listed item, and only selected
                    // items with that parent are counted below.
                    parentId = item.Parent;
                }
                if (_ids.Count == MyJwUnionBox.GetSelectedItems(1).FindAll(a => a.Parent.Equals(parentId)).Count)
                {
                    MyJwUnionBox.RemoveSelectedKeys(_ids.ToArray());
                }
                else
                {
                    MyJwUnionBox.SetLevelSelected(1);

                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(HChat2Languages.CqId168844, ex);
            }
        }

        /// <summary>
        /// Same toggle for level 0 but with no parent filter. With 5 listed items and 5 selected,
        /// all five are deselected; with 2 selected, the whole level is selected.
        /// </summary>
        private void JwButton_All_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                List<string> _ids = new List<string>();
                foreach (JwUnionBoxItem item in JwUnionBoxItem_0.Items)
                {
                    _ids.Add(item.Key);
                }
                if (_ids.Count == MyJwUnionBox.GetSelectedItems(0).Count)
                {
                    MyJwUnionBox.RemoveSelectedKeys(_ids.ToArray());
                }
                else
                {
                    MyJwUnionBox.SetLevelSelected(0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(HChat2Languages.CqId168844, ex);
            }

        }

        /// <summary>
        /// Builds union box entries from the JSON list in HChat2Languages.CqId168888; numeric Id
        /// and ParentId become the string Key and Parent.
        /// </summary>
        private List<KeyValueUnionItem> GetUminterestUnionDatas()
        {
            List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
            var datas = MyJson.Deserialize<List<UminterestModel>>(HChat2Languages.CqId168888);
            foreach (var item in datas)
            {
                list.Add(new KeyValueUnionItem()
                {
                    Value = item.Name,
                    Key = item.Id.ToString(),
                    Parent = item.ParentId.ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// Reads the selection from the union box rather than from ids, turning keys back into
        /// numbers with ToLong. On any exception it logs and returns null, so callers must handle
        /// null as well as a success result.
        /// </summary>
        public Result<List<UminterestModel>> GetValue()
        {
            try
            {
                List<UminterestModel> list = new List<UminterestModel>();
                foreach (var item in MyJwUnionBox.GetSelectedItems())
                {
                    list.Add(new UminterestModel()
                    {
                        Id = item.Key.ToLong(),
                        Name = item.Value,
                        ParentId = item.Parent.ToLong(),
                    });
                }
                return Result.Success(list);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(HChat2Languages.CqId22122, ex);
                return null;
            }
        }

        public void SetValue(List<UminterestModel> data)
        {
            try
            {
                // A null or empty list only clears the union box and leaves the group box index
                // unchanged.
                if (data == null || data.Count == 0)
                {
                    MyJwUnionBox.SetSelectedKeys();
                    return;
                }
                // This local ids shadows the field, so the method itself does not change the
                // field.
                List<string> ids = new List<string>();
                foreach (var item in data)
                {
                    ids.Add(item.Id.ToString());
                }
                // Index 1 of the group box is selected before the keys are applied.
                JwGroupBox_UmInterest.SelectedIndex = 1;
                // Only Id from each model is used; Name and ParentId come from the box's own data.
                MyJwUnionBox.SetSelectedKeys(ids.ToArray());
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(HChat2Languages.CqId22638, ex);
            }
        }

        /// <summary>
        /// Same as the list overload but takes raw ids; for example, {12, 30} becomes the keys "12"
        /// and "30".
        /// </summary>
        public void SetValue(long[] data)
        {
            try
            {
                if (data == null || data.Length == 0)
                {
                    MyJwUnionBox.SetSelectedKeys();
                    return;
                }
                List<string> ids = new List<string>();
                foreach (var item in data)
                {
                    ids.Add(item.ToString());
                }
                JwGroupBox_UmInterest.SelectedIndex = 1;
                MyJwUnionBox.SetSelectedKeys(ids.ToArray());
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(HChat2Languages.CqId22638, ex);
            }
        }

        public override IResult ResultFilter()
        {
            // Passes the GetValue result on unchanged, including null after a failure.
            return GetValue();
        }

        /// <summary>
        /// Called with no argument, the check box is hidden.
        /// </summary>
        public void ShowAllSet(bool isShow = false)
        {
            JwCheckBox_AllSet.Visibility = isShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }
    }
}
