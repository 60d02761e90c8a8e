/*
 * Lets the user pick a region target: the whole country, a list of provinces, a list of counties,
 * or a custom marker, with the pickers shown or hidden to suit the chosen mode. Picks come back
 * from RegionsProvince and RegionsCounty dialogs and are kept in Province_List and County_List,
 * which feed the two select boxes and shrink when a box deletes an item. GetValue, also used by
 * ResultFilter, turns the mode and the box keys into a TargetRegionData and fails when a
 * restricted mode has no regions. SetValue does the reverse: it clears both lists, selects the
 * mode, refills the lists from RegionsManager and rebuilds both boxes.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleRegions : UserControlPopup, IResultFilter<TargetRegionData>
    {
        public ModuleRegions()
        {
            InitializeComponent();

            // Init must run after InitializeComponent, since it subscribes to and hides controls
            // that InitializeComponent creates.
            Init();
        }
        void Init()
        {
            // Both pickers and their panel stay hidden until a mode is selected; the region-people
            // group is not hidden here, so it keeps whatever visibility the markup gives it.
            StackPanel_Regions.Visibility = Visibility.Hidden;
            JwSelectBox_Province.Visibility = Visibility.Hidden;
            JwSelectBox_County.Visibility = Visibility.Hidden;

            {
                JwGroupBox_Regions.SelectionChanged += delegate
                {
                    // Each mode sets the visibility of the pickers directly; the 全国全部 and 自定义
                    // cases leave JwGroupBox_RegionPeople as the previous mode left it, which the
                    // panel being hidden covers.
                    switch (JwGroupBox_Regions.GetSelectedKey<int>())
                    {
                        case (int)ERegions.全国全部:

                            {
                                JwSelectBox_Province.Visibility = Visibility.Hidden;
                                JwSelectBox_County.Visibility = Visibility.Hidden;
                                StackPanel_Regions.Visibility = Visibility.Hidden;
                            }
                            break;
                        case (int)ERegions.省:


                            {
                                JwSelectBox_Province.Visibility = Visibility.Visible;
                                JwSelectBox_County.Visibility = Visibility.Hidden;
                                StackPanel_Regions.Visibility = Visibility.Visible;
                                JwGroupBox_RegionPeople.Visibility = Visibility.Visible;
                            }
                            break;
                        case (int)ERegions.区县:
                            {
                                JwSelectBox_Province.Visibility = Visibility.Hidden;
                                JwSelectBox_County.Visibility = Visibility.Visible;
                                StackPanel_Regions.Visibility = Visibility.Visible;
                                JwGroupBox_RegionPeople.Visibility = Visibility.Hidden;
                            }
                            break;
                        case (int)ERegions.自定义:
                            {
                                JwSelectBox_Province.Visibility = Visibility.Hidden;
                                JwSelectBox_County.Visibility = Visibility.Hidden;
                                StackPanel_Regions.Visibility = Visibility.Hidden;
                            }
                            break;

                    }
                };
                // Keeps Province_List in step with the box: the entry whose Key equals the deleted
                // item's Key is removed, so the next rebuild from the list does not bring it back.
                JwSelectBox_Province.DeleteItem += delegate (JwSelectBox a, JwSelectBoxItem b)
                {
                    var upItem = Province_List.Find((item) => item.Key == b.Key);
                    if (upItem != null)
                    {
                        Province_List.Remove(upItem) ;
                    }


                };
              
                // Same sync for counties; a key not found in County_List is ignored.
                JwSelectBox_County.DeleteItem += delegate (JwSelectBox a, JwSelectBoxItem b)
                {

                    var upItem        =County_List.Find((item) => item.Key == b.Key);
                    if(upItem!=null)
                    {
                        County_List.Remove(upItem);
                    }

                };
               
                JwButton_Province_Add.Click += delegate (object a, RoutedEventArgs b)
                {
                    RegionsProvince control = new RegionsProvince();
                    // The list is only touched when the dialog returns true; a cancelled dialog
                    // changes nothing.
                    if (ShellWindow.PopupShowDialog("地区选择", control
                        , Window.GetWindow(this)))
                    {
                        foreach (var item in control.Result.Data)
                        {
                            if (Province_List != null)
                            {

                                // Before adding a pick, any listed entry that is its direct parent
                                // or its direct child is dropped, so a region and the level just
                                // above or below it never sit together. Example: if the list holds
                                // an item whose Parent is P and P is then picked, that item is
                                // removed and P is added.
                                Province_List.RemoveAll((aItem) =>
                                aItem.Key == item.Parent
                                || aItem.Parent == item.Key);

                                // Duplicates by Key are skipped, so picking an already listed
                                // region again is a no-op.
                                if (Province_List.Find((data) => data.Key == item.Key) == null)
                                {
                                    Province_List.Add(
                                       item);
                                }
                            }
                            else
                            {
                                Province_List.Add(item);
                            }
                        }
                        // The whole box is rebuilt from the list after every add, with labels that
                        // show the parent chain.
                        JwSelectBox_Province.SetDataSource(
                            ProvinceAndCountyFind(Province_List));
                    }
                };
                JwButton_County_Add.Click += delegate (object a, RoutedEventArgs b)
                {
                    RegionsCounty control = new RegionsCounty();
                    if (ShellWindow.PopupShowDialog("地区选择", control, Window.GetWindow(this)))
                    {
                        foreach (var item in control.Result.Data)
                        {
                            // County picks are only de-duplicated by Key; unlike provinces, no
                            // parent or child pruning is done.
                            if (County_List.Find((data) => data.Key == item.Key) == null)
                            {
                                County_List.Add(
                                    item);
                            }
                        }
                        JwSelectBox_County.SetDataSource(
                            CountyFind(County_List));
                    }
                };
            }
        }


        public void SetShow(int curNum)
        {
            // curNum is written into the help text as the current number of units the custom
            // setting will be applied to in bulk.
            SetDesc($"1.当前支持所有单元目标位置面向推广全部地域或选择1个地域目标位置，如果选择投放省，需同时选择对应的地域人群类型。"
        + $"2.选择【自定义】，设置地域请在创建单元页面完成选择，如果当前创建有{curNum}个推广单元，设置完成后，将批量应用到"
     +         $"所有推广单元下。" +
        $"\r\n3.一次设置最多支持选择200个区域，若不足200个区域无法选择，请点击返回，删除已选择区域再试");
        }   
        
        Result<TargetRegionData> result = new Result<TargetRegionData>();
        public Result<TargetRegionData> Result
        {
            get
            {
                return result;
            }
        }

        /// <summary>
        /// Hands the popup framework the same result GetValue builds, including the failure message
        /// when no region is chosen.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();

        }
        public Result<TargetRegionData> GetValue()
        {
            var curType = JwGroupBox_Regions.GetSelectedKey<int>();
            TargetRegionData targetRegionData = new TargetRegionData();

            // Defaults to the unrestricted value, so a selected key that matches no case returns
            // an unrestricted success.
            targetRegionData.Region = null;
            targetRegionData.AllRegion = QuaveNor.Feed.Lanmenia.ERegionType.不限;
            switch (curType)
            {
                case (int)ERegions.全国全部:
                    targetRegionData.AllRegion = QuaveNor.Feed.Lanmenia.ERegionType.不限;
                    targetRegionData.Region = null;
                    targetRegionData.RegionPeople = null;
                    break;
                case (int)ERegions.省:

                    targetRegionData.AllRegion = QuaveNor.Feed.Lanmenia.ERegionType.省级;
                    // Region keys are read from the select box items rather than from
                    // Province_List; the delete and add handlers keep the two in step.
                    targetRegionData.Region = JwSelectBox_Province.GetItemsKeys<int>().ToArray();
                    targetRegionData.RegionPeople = (QuaveNor.Feed.Lanmenia.ERegionPeople)JwGroupBox_RegionPeople.GetSelectedKey<int>();
                    break;
                case (int)ERegions.区县:
                    targetRegionData.AllRegion = QuaveNor.Feed.Lanmenia.ERegionType.区县;
                    targetRegionData.Region = JwSelectBox_County.GetItemsKeys<int>().ToArray();
                    // The people type is read from JwGroupBox_RegionPeople even though county mode
                    // hides that group, so its last selection is sent.
                    targetRegionData.RegionPeople = (QuaveNor.Feed.Lanmenia.ERegionPeople)JwGroupBox_RegionPeople.GetSelectedKey<int>();
                    break;
                case (int)ERegions.自定义:
                    targetRegionData.AllRegion = null;
                    // The custom mode is encoded as a null AllRegion plus the single key -1;
                    // SetValue recognises exactly this shape to restore the 自定义 mode.
                    targetRegionData.Region = new int[] { -1 };
                    break;

            }
            // Any mode other than the unrestricted one, custom included, needs at least one region
            // key; custom passes because it always carries -1.
            if (targetRegionData.AllRegion != QuaveNor.Feed.Lanmenia.ERegionType.不限)
            {
                if (targetRegionData.Region == null
                    || targetRegionData.Region.Length == 0)
                {
                    return Result.Fail("尚未选择区域");
                }
            }
            return Result.Success(targetRegionData);
        }


        public void SetValue(TargetRegionData data)
        {

            // Both lists are emptied first, so regions of the mode not being restored are dropped
            // and their box is rebuilt empty.
            Province_List.Clear();
            County_List.Clear();
            // Only the exact custom marker (AllRegion null, one key equal to -1) selects key 3.
            if (data.AllRegion == null && data.Region?.Length == 1 && data.Region[0] == -1)
            {
                JwGroupBox_Regions.SetSelectedByKey(3);

            }
            else if (data.AllRegion == null || data.AllRegion == QuaveNor.Feed.Lanmenia.ERegionType.不限)
            {
                // A null AllRegion without the custom marker is treated the same as 不限 and selects
                // key 0.
                JwGroupBox_Regions.SetSelectedByKey(0);
            }
            else
            {
                // Every AllRegion other than 省级 is loaded as counties, and a null lookup result
                // falls back to an empty list.
                if (data.AllRegion == QuaveNor.Feed.Lanmenia.ERegionType.省级)
                {
                    Province_List = RegionsManager.GetProvinceByKeys(data.Region) ?? new List<KeyValueUnionItem>();
                    JwGroupBox_Regions.SetSelectedByKey(1);

                }
                else
                {
                    County_List = RegionsManager.GetCountyByKeys(data.Region) ?? new List<KeyValueUnionItem>();
                    JwGroupBox_Regions.SetSelectedByKey(2);
                }
            }
            // A set population type is pushed back by its enum value, matching GetValue's cast;
            // when it is null the people group keeps its current selection.
            if (data.RegionPeople != null)
            {
                JwGroupBox_RegionPeople.SetSelectedByKey((int)data.RegionPeople.Value);
            }

            // Rebuilt after the lists are set; an empty list yields a null data source because
            // both label helpers return null for empty input.
            JwSelectBox_Province.SetDataSource(
                ProvinceAndCountyFind(Province_List));
            JwSelectBox_County.SetDataSource(
                 CountyFind(County_List));
        }
        /// <summary>
        /// These lists hold the full region items (key, name, parent) behind the boxes, which only
        /// receive key and label pairs.
        /// </summary>
        List<KeyValueUnionItem> Province_List = new List<KeyValueUnionItem>();
        List<KeyValueUnionItem> County_List = new List<KeyValueUnionItem>();


        /// <summary>
        /// Labels each county with its full ancestor path through GetHierarchy; returns null, not
        /// an empty list, for null or empty input.
        /// </summary>
        List<KeyValueItem> CountyFind(List<KeyValueUnionItem> keyValues)
        {
            if (keyValues == null || keyValues.Count == 0)
            {
                return null;
            }
            List<KeyValueItem> returnValues = new List<KeyValueItem>();
            foreach (KeyValueUnionItem item in keyValues)
            {
                returnValues.Add(new KeyValueItem(item.Key, GetHierarchy(item)));
            }
            return returnValues;
        }
        /// <summary>
        /// Same as CountyFind but resolves parents through the province lookup via GetUpLevelDesc.
        /// </summary>
        List<KeyValueItem> ProvinceAndCountyFind(List<KeyValueUnionItem> keyValues)
        {
            if (keyValues == null || keyValues.Count == 0)
            {
                return null;
            }
            List<KeyValueItem> returnValues = new List<KeyValueItem>();
            foreach (KeyValueUnionItem item in keyValues)
            {
                returnValues.Add(new KeyValueItem(item.Key, GetUpLevelDesc(item)));
            }
            return returnValues;
        }
        /// <summary>
        /// 获取区县的上级
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>

        string GetHierarchy(KeyValueUnionItem keyValue)
        {
            // Recurses up through Parent keys using the county lookup and joins names with "->",
            // stopping at an item with no Parent or whose parent is not found. Example: item B
            // whose Parent resolves to A, and A has no Parent, gives "A->B".
            if (string.IsNullOrEmpty(keyValue.Parent))
            {
                return keyValue.Value;
            }
            var items = RegionsManager.GetCountyByKeys(new string[] { keyValue.Parent });
            if (items == null || items.Count == 0)
            {
                return keyValue.Value;
            }
            else
            {
                return GetHierarchy(items[0]) + "->" + keyValue.Value;
            }
        }
        /// <summary>
        /// 获取省的上级
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        string GetUpLevelDesc(KeyValueUnionItem keyValue)
        {
            // Same walk as GetHierarchy, except each parent is looked up with GetProvinceByKeys.
            if (string.IsNullOrEmpty(keyValue.Parent))
            {
                return keyValue.Value;
            }
            var items = RegionsManager.GetProvinceByKeys(new string[] { keyValue.Parent });
            if (items == null || items.Count == 0)
            {
                return keyValue.Value;
            }
            else
            {
                return GetUpLevelDesc(items[0]) + "->" + keyValue.Value;
            }
        }
    }
}
