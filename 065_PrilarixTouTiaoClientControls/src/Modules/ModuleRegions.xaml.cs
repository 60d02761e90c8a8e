/*
 * Presents a popup where the user picks a region-targeting mode (unlimited, province, county or
 * area) and a list of places for that mode, and returns the choice as TargetRegionData. Three
 * private lists hold the picked items per mode: the add buttons open a picker dialog seeded with
 * the current list and replace the list on confirm, while delete events remove the matching key.
 * Each list is turned into display labels by walking parent keys through RegionsManager before it
 * is pushed into its select box. SetValue loads a saved selection into the lists and boxes, and
 * GetValue reads keys back from the visible select boxes rather than from the lists.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// 地域模块
    /// </summary>
    public partial class ModuleRegions : UserControlPopup, IResultFilter<TargetRegionData>
    {
        /// <summary>
        /// Province picks; replaced wholesale when the dialog is confirmed, shrunk by the box's
        /// delete event, and reloaded by SetValue.
        /// </summary>
        private List<KeyValueUnionItem> _ListKVProvince = new List<KeyValueUnionItem>();

        /// <summary>
        /// County picks, maintained the same way as the province list through the county dialog and
        /// delete event.
        /// </summary>
        private List<KeyValueUnionItem> _ListKVCounty = new List<KeyValueUnionItem>();

        /// <summary>
        /// Area picks; each item's Tag is carried into its display item so GetValue can read it
        /// back as RegionVersion.
        /// </summary>
        private List<KeyValueUnionItem> _ListKVRegions = new List<KeyValueUnionItem>();

        /// <summary>
        /// 账户id
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// Initialize must run after InitializeComponent because it touches named XAML elements
        /// that only exist once the markup is loaded.
        /// </summary>
        public ModuleRegions()
        {
            InitializeComponent();
            Initialize();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Everything starts collapsed to match mode 0; the selection handler reveals the box
            // for the chosen mode.
            this.StackPanel_Regions.Visibility = Visibility.Collapsed;
            this.JwSelectBox_Province.Visibility = Visibility.Collapsed;
            this.JwSelectBox_County.Visibility = Visibility.Collapsed;
            this.JwSelectBox_Region.Visibility = Visibility.Collapsed;
            //绑定选择事件
            this.JwGroupBox_Regions.SelectionChanged += this.JwGroupBox_Regions_SelectionChanged;
            // Each box updates its backing list on delete.
            this.JwSelectBox_Province.DeleteItem += this.JW_Delete_Regions_Province;
            this.JwSelectBox_County.DeleteItem += this.JW_Delete_Regions_County;
            this.JwSelectBox_Region.DeleteItem += this.JW_Delete_Regions_Region;
            //绑定添加按钮
            this.JwButton_Province_Add.Click += this.JW_Button_Add_Regions_Province_Click;
            this.JwButton_County_Add.Click += this.JW_Button_Add_Regions_County_Click;
            this.JwButton_Region_Add.Click += this.JW_Button_Add_Regions_Regions_Click;

        }

        /// <summary>
        /// 地域选择区域子级，添加点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JW_Button_Add_Regions_Regions_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the province and county pickers, this one takes AccId, read at click time, so
            // AccId has to be assigned before the user presses the button.
            var ctl = new Target.Control.Regions.RegionsDistrict(this.AccId);
            // Seeding the dialog with the current list makes it open with the existing picks
            // already selected.
            ctl.SetValue(_ListKVRegions);
            if (ShellWindow.PopupShowDialog("地域", ctl, Window.GetWindow(this)))
            {
                // On confirm the dialog's list replaces the field outright; if the dialog is
                // cancelled the field and box stay as they were.
                this._ListKVRegions = ctl.Result.Data;
                // When the list is empty the label builder returns null, so the box is handed null
                // rather than an empty list.
                JwSelectBox_Region.SetDataSource(this.PreGetListRegions());
            }
        }

        /// <summary>
        /// 地域选择区县，添加点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JW_Button_Add_Regions_County_Click(object sender, RoutedEventArgs e)
        {
            var ctl = new Target.Control.Regions.RegionsCounty();
            ctl.SetValue(_ListKVCounty);
            if (ShellWindow.PopupShowDialog("地域", ctl, Window.GetWindow(this)))
            {
                this._ListKVCounty = ctl.Result.Data;
                JwSelectBox_County.SetDataSource(this.PreGetListCounty());
            }
        }

        /// <summary>
        /// 地域选择省份，添加点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JW_Button_Add_Regions_Province_Click(object sender, RoutedEventArgs e)
        {
            var ctl = new Target.Control.Regions.RegionsProvince();
            ctl.SetValue(_ListKVProvince);
            if (ShellWindow.PopupShowDialog("地域", ctl, Window.GetWindow(this)))
            {
                this._ListKVProvince = ctl.Result.Data;
                JwSelectBox_Province.SetDataSource(this.PreGetListProvince());
            }
        }

        /// <summary>
        /// 地域选择区县
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="item"></param>
        private void JW_Delete_Regions_County(JwSelectBox sender, JwSelectBoxItem item)
        {
            // Matches on Key only; if the key is absent nothing happens, and with duplicate keys
            // only the first entry is removed.
            KeyValueUnionItem keyValueUnion = this._ListKVCounty.Find(s => s.Key == item.Key);
            if (keyValueUnion != null) { this._ListKVCounty.Remove(keyValueUnion); }
        }

        /// <summary>
        /// 地域选择省
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="item"></param>
        private void JW_Delete_Regions_Province(JwSelectBox sender, JwSelectBoxItem item)
        {
            KeyValueUnionItem keyValueUnion = this._ListKVProvince.Find(s => s.Key == item.Key);
            if (keyValueUnion != null) { this._ListKVProvince.Remove(keyValueUnion); }
        }

        /// <summary>
        /// 地域选择区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="item"></param>
        private void JW_Delete_Regions_Region(JwSelectBox sender, JwSelectBoxItem item)
        {
            KeyValueUnionItem keyValueUnion = this._ListKVRegions.Find(s => s.Key == item.Key);
            if (keyValueUnion != null) { this._ListKVRegions.Remove(keyValueUnion); }
        }

        /// <summary>
        /// 地域选择change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwGroupBox_Regions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keys 0 to 3 select the mode; any other key falls to the default branch and leaves
            // visibility unchanged.
            var key = this.JwGroupBox_Regions.GetSelectedKey<int>();
            switch (key)
            {
                case 0:
                    this.JwSelectBox_Province.Visibility = Visibility.Collapsed;
                    this.JwSelectBox_County.Visibility = Visibility.Collapsed;
                    this.JwSelectBox_Region.Visibility = Visibility.Collapsed;
                    this.StackPanel_Regions.Visibility = Visibility.Collapsed;
                    // The location-type choice only appears once a concrete mode is chosen, and is
                    // hidden again in mode 0.
                    this.JwGroupBox_LocationType.Visibility = Visibility.Collapsed;
                    break;
                case 1:
                    this.JwSelectBox_Province.Visibility = Visibility.Visible;
                    this.JwSelectBox_County.Visibility = Visibility.Collapsed;
                    this.JwSelectBox_Region.Visibility = Visibility.Collapsed;
                    this.StackPanel_Regions.Visibility = Visibility.Visible;
                    this.JwGroupBox_LocationType.Visibility = Visibility.Visible;
                    break;
                case 2:
                    this.JwSelectBox_Province.Visibility = Visibility.Collapsed;
                    this.JwSelectBox_County.Visibility = Visibility.Visible;
                    this.JwSelectBox_Region.Visibility = Visibility.Collapsed;
                    this.StackPanel_Regions.Visibility = Visibility.Visible;
                    this.JwGroupBox_LocationType.Visibility = Visibility.Visible;
                    break;
                case 3:
                    this.JwSelectBox_Province.Visibility = Visibility.Collapsed;
                    this.JwSelectBox_County.Visibility = Visibility.Collapsed;
                    this.JwSelectBox_Region.Visibility = Visibility.Visible;
                    this.StackPanel_Regions.Visibility = Visibility.Visible;
                    this.JwGroupBox_LocationType.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 列表中区域赋值，返回需要的格式
        /// </summary>
        /// <returns></returns>
        private List<KeyValueItem> PreGetListRegions()
        {
            // An empty or null list yields null, not an empty list.
            if (this._ListKVRegions == null || this._ListKVRegions.Count == 0) { return null; }
            // The Tag is kept on each display item; GetValue reads the first item's Tag as
            // RegionVersion.
            return this._ListKVRegions.Select(s => new KeyValueItem(s.Key, PreGetListRegions(s), s.Tag)).ToList();
        }

        /// <summary>
        /// Builds a label by prefixing the ancestor chain: it looks up the parent key, recurses on
        /// the first match and joins with "-". For example, Value "B" whose Parent resolves to an
        /// item "A" with no Parent gives "A-B". Recursion stops at an empty Parent or an empty
        /// lookup, so the depth equals the length of the resolvable chain.
        /// </summary>
        private string PreGetListRegions(KeyValueUnionItem item)
        {
            if (string.IsNullOrEmpty(item.Parent))
            {
                return item.Value;
            }
            // The lookup takes the account id, and only its first result is used as the parent.
            var list = Prilarix.TouTiao.Client.Common.RegionsManager.GetDistrictByKeys(this.AccId, item.Parent);
            if (list == null || list.Count == 0)
            {
                return item.Value;
            }
            return PreGetListRegions(list[0]) + "-" + item.Value;
        }

        /// <summary>
        /// 列表中区县赋值，返回需要的格式
        /// </summary>
        /// <returns></returns>
        private List<KeyValueItem> PreGetListCounty()
        {
            if (this._ListKVCounty == null || this._ListKVCounty.Count == 0) { return null; }
            // County display items get a null Tag, so nothing from them feeds RegionVersion.
            return this._ListKVCounty.Select(s => new KeyValueItem(s.Key, PreGetListCounty(s), null)).ToList();
        }

        /// <summary>
        /// Same parent-walk as the area label, but resolved through the county lookup, which takes
        /// no account id.
        /// </summary>
        private string PreGetListCounty(KeyValueUnionItem item)
        {
            if (string.IsNullOrEmpty(item.Parent))
            {
                return item.Value;
            }
            var list = Prilarix.TouTiao.Client.Common.RegionsManager.GetCountyByKeys(item.Parent);
            if (list == null || list.Count == 0)
            {
                return item.Value;
            }
            return PreGetListCounty(list[0]) + "-" + item.Value;
        }

        /// <summary>
        /// 列表中省赋值，返回需要的格式
        /// </summary>
        /// <returns></returns>
        private List<KeyValueItem> PreGetListProvince()
        {
            if (this._ListKVProvince == null || this._ListKVProvince.Count == 0) { return null; }
            return this._ListKVProvince.Select(s => new KeyValueItem(s.Key, PreGetListProvince(s), null)).ToList();
        }

        /// <summary>
        /// Same parent-walk again, resolved through the province lookup.
        /// </summary>
        private string PreGetListProvince(KeyValueUnionItem item)
        {
            if (string.IsNullOrEmpty(item.Parent))
            {
                return item.Value;
            }
            var list = Prilarix.TouTiao.Client.Common.RegionsManager.GetProvinceByKeys(item.Parent);
            if (list == null || list.Count == 0)
            {
                return item.Value;
            }
            return PreGetListProvince(list[0]) + "-" + item.Value;
        }

        /// <summary>
        /// 方法重写，调用具体的接口
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's filter result is whatever GetValue produces, including its failure
            // message.
            return this.GetValue();
        }

        /// <summary>
        /// A single Result instance created with the control; GetValue returns whatever its Fail or
        /// Success call gives back.
        /// </summary>
        public Result<TargetRegionData> Result { get; private set; } = new Result<TargetRegionData>();
        public Result<TargetRegionData> GetValue()
        {
            // The mode is read from the group box at call time, not from any stored state.
            int selectId = this.JwGroupBox_Regions.GetSelectedKey<int>();
            TargetRegionData Data = new TargetRegionData();
            // These defaults remain for mode 0 and for unknown keys, so both end with no region
            // list.
            Data.Region = null;
            Data.RegionType = 0;
            switch (selectId)
            {
                case 0:
                    Data.RegionType = EDistrict.Undefined;
                    Data.Region = null;
                    break;
                case 1://省
                    Data.RegionType = EDistrict.Province;
                    // Keys come from the select box, so deletions made in the box are reflected
                    // even without reading the backing list.
                    Data.Region = this.JwSelectBox_Province.GetItemsKeys<int>().ToArray();
                    // Keys are made non-negative, e.g. -11 becomes 11; Math.Abs throws
                    // OverflowException for int.MinValue. The area branch keeps keys unchanged.
                    Data.Region = Data.Region.Select(s => Math.Abs(s)).ToArray();
                    Data.LocationType = (ELocationType)this.JwGroupBox_LocationType.GetSelectedKey<int>();
                    break;
                case 2://区县
                    Data.RegionType = EDistrict.County;
                    Data.Region = this.JwSelectBox_County.GetItemsKeys<int>().ToArray();
                    Data.Region = Data.Region.Select(s => Math.Abs(s)).ToArray();
                    Data.LocationType = (ELocationType)this.JwGroupBox_LocationType.GetSelectedKey<int>();
                    break;
                case 3://区域
                    Data.RegionType = EDistrict.Regions;
                    Data.Region = this.JwSelectBox_Region.GetItemsKeys<int>().ToArray();
                    // RegionVersion comes from the first item's Tag only; an empty box leaves it
                    // unset, and a null Tag leaves it null.
                    var regionsitem = this.JwSelectBox_Region.GetItems();
                    if (regionsitem.Count > 0)
                    {
                        Data.RegionVersion = regionsitem[0].KeyValueItem.Tag?.ToString();
                    }
                    Data.LocationType = (ELocationType)this.JwGroupBox_LocationType.GetSelectedKey<int>();
                    break;
                default:
                    break;
            }
            // Any concrete mode with no keys fails with a message asking the user to add regions;
            // mode 0 and unknown keys always succeed.
            if (Data.RegionType != 0 && (Data.Region == null || Data.Region.Length == 0))
            {
                return Result.Fail("请在列表中添加需要定向的地域");
            }
            return Result.Success(Data);
        }

        /// <summary>
        /// All three lists are cleared first so picks from an earlier call cannot linger in modes
        /// other than the one being loaded.
        /// </summary>
        public void SetValue(TargetRegionData data)
        {
            this._ListKVProvince.Clear();
            this._ListKVCounty.Clear();
            this._ListKVRegions.Clear();
            // Null data, a missing or zero type, or a null Region all fall back to the unlimited
            // mode.
            if (data == null || data.RegionType == null || data.RegionType == 0 || data.Region == null)
            {//地域不限
                JwGroupBox_Regions.SetSelectedByKey<int>(0);
            }
            else if (data.RegionType == EDistrict.Province)
            {
                // The lookup result replaces the cleared list; the label builder copes with a null
                // or empty result.
                this._ListKVProvince = RegionsManager.GetProvinceByKeys(data.Region);
                JwGroupBox_Regions.SetSelectedByKey<int>(1);
                // Setting the group box selection also fires the selection handler, which shows
                // the matching box.
                this.JwGroupBox_LocationType.SetSelectedByKey<int>((int)data.LocationType);
            }
            else if (data.RegionType == EDistrict.County)
            {
                this._ListKVCounty = RegionsManager.GetCountyByKeys(data.Region);
                JwGroupBox_Regions.SetSelectedByKey<int>(2);
                this.JwGroupBox_LocationType.SetSelectedByKey<int>((int)data.LocationType);
            }
            else
            {
                // Any type other than Province or County is treated as area mode and resolved with
                // the account id.
                this._ListKVRegions = RegionsManager.GetDistrictByKeys(this.AccId, data.Region);
                JwGroupBox_Regions.SetSelectedByKey<int>(3);
                this.JwGroupBox_LocationType.SetSelectedByKey<int>((int)data.LocationType);
            }
            // All three boxes are refreshed, so the two unused ones receive null from their empty
            // lists.
            JwSelectBox_Province.SetDataSource(this.PreGetListProvince());
            JwSelectBox_County.SetDataSource(this.PreGetListCounty());
            JwSelectBox_Region.SetDataSource(this.PreGetListRegions());
        }

        /// <summary>
        /// The count comes from the caller and is not computed here; for example 3 produces
        /// "已添加了3个地域".
        /// </summary>
        public void SetShow(int curNum)
        {
            SetDesc("已添加了" + curNum.ToString() + "个地域");
        }
    }
}
