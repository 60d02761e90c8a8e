/*
 * A WPF popup control for picking the region part of a targeting setup: the TotalInAll option, a
 * set of provinces, or a set of counties. The radio-style group box decides which selection box
 * and location-type group are visible. The add buttons open a sub-dialog that edits ProvinceList
 * or CountyList, which is then shown as labels that include the parent chain. SetValue loads the
 * lists and selections from a TargetRegionData. GetValue, which ResultFilter also uses, reads the
 * keys back from the visible selection box and rejects an empty province or county choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Control.Regions;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using QuaveNor.Feed.Qianchuan;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleRegions.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleRegions : UserControlPopup, IResultFilter<TargetRegionData>
    {
        /// <summary>
        /// Working lists of chosen provinces and counties. The add dialogs, delete handlers,
        /// SetValue and the label builders all read and replace them, so they must stay in step
        /// with what the selection boxes show.
        /// </summary>
        List<KeyValueUnionItem> ProvinceList = new List<KeyValueUnionItem>();
        List<KeyValueUnionItem> CountyList = new List<KeyValueUnionItem>();
        #region 参数定义

        Result<TargetRegionData> result = new Result<TargetRegionData>();
        public Result<TargetRegionData> Result { get => result; private set => result = value; }
        #endregion

        #region 构造
        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleRegions()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Everything starts hidden; the selection-changed handler makes parts visible once a
            // region type is picked.
            this.StackPanel_Regions.Visibility = Visibility.Collapsed;
            this.JwSelectBox_Province.Visibility = Visibility.Collapsed;
            this.JwSelectBox_County.Visibility = Visibility.Collapsed;
            this.JwGroupBox_Regions.SelectionChanged += JwGroupBox_Regions_SelectionChanged;
            this.JwSelectBox_Province.DeleteItem += JwSelectBox_Province_DeleteItem;
            this.JwSelectBox_County.DeleteItem += JwSelectBox_County_DeleteItem;
            this.JwButton_Province_Add.Click += JwButton_Province_Add_Click;
            this.JwButton_County_Add.Click += JwButton_County_Add_Click;
        }

        private void JwButton_County_Add_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is seeded with the current CountyList so it opens with the existing
            // picks. On confirm, its result replaces the list wholesale and the box is rebuilt. On
            // cancel, nothing changes.
            RegionsCounty ct = new RegionsCounty();
            ct.SetValue(CountyList);
            if (ShellWindow.PopupShowDialog("选择区县", ct, Window.GetWindow(this)))
            {
                CountyList = ct.Result.Data;
                this.JwSelectBox_County.SetDataSource(GetCounty());
            }
        }

        private void JwButton_Province_Add_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the county button, but for provinces, using the province dialog and
            // ProvinceList.
            RegionsProvince ct = new RegionsProvince();
            ct.SetValue(ProvinceList);
            if (ShellWindow.PopupShowDialog("选择地方", ct, Window.GetWindow(this) ))
            {
                ProvinceList = ct.Result.Data;
                this.JwSelectBox_Province.SetDataSource(GetProvince());
            }
        }

        private void JwSelectBox_County_DeleteItem(JwSelectBox arg1, JwSelectBoxItem kvItem)
        {
            // Removing an item in the box also drops it from the backing list, so a later add
            // dialog or label rebuild does not bring it back. A key not found in the list is
            // ignored.
            var data= this.CountyList.Find(c => c.Key == kvItem.Key);
            if (data != null)
            {
                this.CountyList.Remove(data);
            }
        }

        private void JwSelectBox_Province_DeleteItem(JwSelectBox arg1, JwSelectBoxItem kvItem)
        {
           
            var data = this.ProvinceList.Find(c => c.Key == kvItem.Key);
            if (data != null)
            {
                this.ProvinceList.Remove(data);
            }
        }

        private void JwGroupBox_Regions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
               // TotalInAll hides both boxes, their container and the location-type group.
               // Province or County shows only its own box plus the container and location type.
               // Any other key leaves visibility as it was.
               var type = this.JwGroupBox_Regions.GetSelectedKey<int>();
            switch (type)
            {
                case (int)EDistrict.TotalInAll:
                    {
                       
                        this.JwSelectBox_Province.Visibility = System.Windows.Visibility.Collapsed;
                        this.JwSelectBox_County.Visibility = System.Windows.Visibility.Collapsed;
                        this.StackPanel_Regions.Visibility = System.Windows.Visibility.Collapsed;
                        this.JwGroupBox_LocationType.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    }
                case (int)EDistrict.Province:
                    {
                        this.JwSelectBox_Province.Visibility = System.Windows.Visibility.Visible;
                        this.JwSelectBox_County.Visibility = System.Windows.Visibility.Collapsed;
                        this.StackPanel_Regions.Visibility = System.Windows.Visibility.Visible;
                        this.JwGroupBox_LocationType.Visibility = System.Windows.Visibility.Visible;
                        break;
                    }
                case (int)EDistrict.County:
                    {
                        this.JwSelectBox_Province.Visibility = System.Windows.Visibility.Collapsed;
                        this.JwSelectBox_County.Visibility = System.Windows.Visibility.Visible;
                        this.StackPanel_Regions.Visibility = System.Windows.Visibility.Visible;
                        this.JwGroupBox_LocationType.Visibility = System.Windows.Visibility.Visible;
                        break;
                    }
            }
        }

        private List<KeyValueItem> GetCounty()
        {
            // An empty or null list gives null rather than an empty list to SetDataSource.
            if (CountyList == null || CountyList.Count == 0) { return null; }
            return CountyList.Select(a => new KeyValueItem(a.Key, GetCountyStringParent(a), null)).ToList();
        }

        private string GetCountyStringParent(KeyValueUnionItem a)
        {
            if (string.IsNullOrEmpty(a.Parent))
            {
                return a.Value;
            }

            var ptemp = RegionsManager.GetCountyByKeys(new string[] { a.Parent });

            if (ptemp == null || ptemp.Count == 0) { return a.Value; }
            // Labels are built recursively from the root down, joined by " -- ". A county whose
            // parent is a city, whose parent is a province, shows as "Province -- City -- County".
            // The walk stops at an item with an empty Parent, or when the parent lookup returns
            // nothing.
            return GetCountyStringParent(ptemp[0]) + " -- " + a.Value;
        }

        private List<KeyValueItem> GetProvince()
        {
            if (ProvinceList == null || ProvinceList.Count == 0) { return null; }
            return ProvinceList.Select(a => new KeyValueItem(a.Key, GetProviceStringParent(a), null)).ToList();
        }

        private string GetProviceStringParent(KeyValueUnionItem a)
        {
            if (string.IsNullOrEmpty(a.Parent))
            {
                return a.Value;
            }

            // Province parents are resolved through the province lookup, so the chain stays within
            // province data.
            var ptemp = RegionsManager.GetProvinceByKeys(new string[] { a.Parent });

            if (ptemp == null || ptemp.Count == 0) { return a.Value; }
            return GetProviceStringParent(ptemp[0]) + " -- " + a.Value;
        }
        #endregion

      
        #region 获取值与设置值
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<TargetRegionData> GetValue()
        {
            // Keys come from the selection box items, not from ProvinceList or CountyList. That is
            // why the delete handlers and add buttons keep both in sync.
            var selectKey = this.JwGroupBox_Regions.GetSelectedKey<int>();
            TargetRegionData data = new TargetRegionData();

            // These defaults mean an unmatched selected key falls through to TotalInAll with a
            // null Region, which passes the validation below.
            data.Region = null;
            data.RegionType = EDistrict.TotalInAll;

            switch (selectKey)
            {
                case (int)EDistrict.TotalInAll:
                    {
                        data.RegionType = EDistrict.TotalInAll;
                        data.Region = null;
                        break;
                    }
                case (int)EDistrict.Province:
                    {
                        data.RegionType = EDistrict.Province;
                        data.Region = this.JwSelectBox_Province.GetItemsKeys<int>().ToArray();
                        // Keys are made non-negative before output. For example, -11 becomes 11.
                        data.Region = data.Region.Select((a) => { return Math.Abs(a); }).ToArray();
                        // LocationType is set only for the Province and County choices; TotalInAll
                        // leaves it at its default.
                        data.LocationType = (ELocationType)this.JwGroupBox_LocationType.GetSelectedKey<int>();
                        break;
                    }
                case (int)EDistrict.County:
                    {
                        data.RegionType = EDistrict.County;
                        data.Region = this.JwSelectBox_County.GetItemsKeys<int>().ToArray();
                        data.Region = data.Region.Select((a) => { return Math.Abs(a); }).ToArray();
                        data.LocationType = (ELocationType)this.JwGroupBox_LocationType.GetSelectedKey<int>();
                        break;
                    }
                default:
                    break;
            }

            // Province or County with no keys returns a failed result instead of data, so the
            // caller gets an error rather than an empty region list.
            if (data.RegionType != EDistrict.TotalInAll)
            {
                if (data.Region == null || data.Region.Length == 0)
                {
                    return Result.Fail("不能为空");
                }
            }

            return Result.Success(data);
        }
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(TargetRegionData data)
        {
            // Both lists are cleared first, so the type that is not being loaded ends up empty and
            // its box is cleared below.
            ProvinceList.Clear();
            CountyList.Clear();
            // A missing object, type or region list, or TotalInAll, selects TotalInAll and returns
            // early. In that case the boxes keep their old items while the lists are empty.
            if (data == null || data.RegionType == null || data.RegionType == EDistrict.TotalInAll || data.Region == null)
            {
                this.JwGroupBox_Regions.SetSelectedByKey<int>(new int[] { (int)EDistrict.TotalInAll });
                return;
            }

            if (data.RegionType == EDistrict.Province)
            {
                // The province list is rebuilt from the stored keys through the lookup, so keys
                // the lookup does not return are dropped from the display.
                ProvinceList= RegionsManager.GetProvinceByKeys(data.Region == null ? null : data.Region);
                this.JwGroupBox_Regions.SetSelectedByKey<int>(new int[] { (int)EDistrict.Province });
                this.JwGroupBox_LocationType.SetSelectedByKey<int>(new int[] { (int)data.LocationType });
            }
            else
            {
                // Any type other than TotalInAll or Province lands here and is loaded as counties.
                CountyList = RegionsManager.GetCountyByKeyList(data.Region == null ? null : data.Region);
                this.JwGroupBox_Regions.SetSelectedByKey<int>(new int[] { (int)EDistrict.County });
                this.JwGroupBox_LocationType.SetSelectedByKey<int>(new int[] { (int)data.LocationType });
            }

            // Both boxes are refreshed. The one for the type not loaded gets null because its list
            // was cleared.
            this.JwSelectBox_Province.SetDataSource(GetProvince());
            this.JwSelectBox_County.SetDataSource(GetCounty());
        }

        #endregion

        #region 自有方法

        /// <summary>
        /// Writes the current count into the popup description, for example a count of 3 appears in
        /// the parenthesised text.
        /// </summary>
        public void SetShow(int curNum)
        {
            this.SetDesc("(当前" + curNum + "个)");
        }
        #endregion
    }
}
