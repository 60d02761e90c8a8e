/*
 * A region setting is edited through two controls: a group box picks a mode key, and a select box,
 * shown only for key "2", holds region items. SetValue fills both controls from a RegionEditModel,
 * turning each region id into display text through the region manager. GetValue reads them back
 * into a new model and returns it through the shared Result object, which is also what
 * ResultFilter hands back. Deleting an item from the select box also removes it from a private
 * list, and SetValue replaces that list.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using Prilarix.Editor.BaiduSEM.Model;
    using Prilarix.Common;
    using Prilarix.Control;

    /// <summary>
    /// Interaction logic for ModuleRegion.xaml
    /// </summary>
    public partial class ModuleRegion : UserControlPopup, IResultFilter<RegionEditModel>
    {
        /// <summary>
        /// Holds the items last loaded by SetValue; the delete handler removes the matching entry
        /// so the list follows the select box.
        /// </summary>
        private List<KeyValueItem> RegionKeyValues = new List<KeyValueItem>();

        public ModuleRegion()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent because the named child controls
            // exist only once it has run.
            JwGroupBox_Region.Selected += JwGroupBox_Region_Selected;
            JwSelectBox_Region.DeleteItem += JwSelectBox_Region_DeleteItem;
            JwButton_Region_Add.Click += JwButton_Region_Add_Click;
        }

        private void JwSelectBox_Region_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            try
            {
                if (arg2 == null) return;
                RegionKeyValues.Remove(arg2.KeyValueItem);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(nameof(JwSelectBox_Region_DeleteItem), ex);
            }
        }

        private void JwGroupBox_Region_Selected(KeyValueItem obj)
        {
            // The region picker is shown only for key "2".
            if (obj.EqualsKey("2"))
            {
                this.StackPanel_Region.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanel_Region.Visibility = Visibility.Collapsed;
            }
        }

        private void JwButton_Region_Add_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 显示涉及的账户数量
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // The count is placed inside the quoted message, so SetShow(3) shows the text with 3
            // between the fixed phrases.
            this.SetDesc("\"本次操作涉及 " + curNum + " 个账户\"");
        }

        #region IResultFilter<RegionEditModel>

        /// <summary>
        /// One Result instance is kept for the control's lifetime, and every GetValue call goes
        /// through it.
        /// </summary>
        private readonly Result<RegionEditModel> _result = new Result<RegionEditModel>();
        public Result<RegionEditModel> Result => this._result;

        public Result<RegionEditModel> GetValue()
        {
            var model = new RegionEditModel();
            // Only keys 0, 1 and 2 assign regions. Any other key leaves regions null, so the
            // method returns the failure result instead of a model.
            model.rtype = this.JwGroupBox_Region.GetSelectedKey<int>();
            if (model.rtype == 2)
            {
                // With key 2 and items keyed "5" and "12" this gives [5, 12]. An empty box gives
                // an empty array rather than null, so it still succeeds.
                model.regions = this.JwSelectBox_Region.GetItemsKeys<int>().ToArray();
            }
            if (model.rtype == 1)
            {
                model.regions = new[] { 9999999 };
            }
            if (model.rtype == 0)
            {
                model.regions = new int[0];
            }
            if (model.regions == null)
            {
                return this.Result.Fail("地域信息为空");
            }
            return this.Result.Success(model);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(RegionEditModel data)
        {
            if (data==null)
            {
                return;
            }
            // The mode is selected first. For rtype 2 with null or empty regions, the select box
            // and the list keep their earlier contents.
            JwGroupBox_Region.SetSelectedByKey(data.rtype);
            if (data.rtype == 2)
            {
                if (data.regions!=null&& data.regions.Length>0)
                {
                    List<KeyValueItem> _keyValueItems = new List<KeyValueItem>();
                    for (int i = 0; i < data.regions.Length; i++)
                    {
                        KeyValueItem item = new KeyValueItem();
                        // The key is the id's string form, so GetItemsKeys<int> in GetValue can
                        // parse it back to the same number.
                        item.Key = data.regions[i].ToString();
                        item.Value = SDK.RegionManager.GetMediaRegionText(SDK.EPlatform.BaiduFengchao, data.regions[i]);
                        _keyValueItems.Add(item);
                    }
                    RegionKeyValues = _keyValueItems;
                    JwSelectBox_Region.SetDataSource(_keyValueItems);
                }
            }
        }
        public void SetItemText(string aValue)
        {
            JwGroupBox_Region.ItemsText = aValue;
        }
        #endregion

    }
}
