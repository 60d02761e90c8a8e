/*
 * Lets the user pick media targeting for an audience and turns the choice into an AudienceType.
 * The key of JwGroupBox_Media sets the mode: 0 applies no media restriction, 1 lists media
 * packages from Search.GetMediaPackages, 2 lists custom packages from CustomMP.List split by the
 * directional-logic key, and 3 lists industry categories. Selecting items in JwSelectBox_Source
 * copies them into JwSelectBox_YSource, and GetValue reads that list's selected keys back out.
 * Fetches use whatever accid holds, so SetAccid should run before a fetching mode is chosen.
 * SetValue restores a saved AudienceType by choosing a mode and re-marking the matching items.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Search = QuaveNor.Baidu.Feed.Search;
using CustomMP = QuaveNor.Baidu.Feed.CustomMP;
using EMpType = QuaveNor.Baidu.Feed.EMpType;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleMedia : UserControlPopup, IResultFilter<AudienceType>
    {
        /// <summary>
        /// Account id passed to every fetch. It stays 0 until SetAccid or GetAccid is called, so
        /// lists loaded before that are fetched for account 0.
        /// </summary>
        long accid = 0;
        /// <summary>
        /// Last result of CustomMP.List. The placement-package branch of SelectionChangedDLogic
        /// filters this cached result instead of fetching again.
        /// </summary>
        ReturnArray<CustomMPInfo> ar = new ReturnArray<CustomMPInfo>();
        /// <summary>
        /// Key/value rows for the current mode. They are rebuilt on each mode switch, while mode
        /// 3's directional-logic handler only reads their count.
        /// </summary>
        public List<KeyValueItem> ItemsSource;
        /// <summary>
        /// Backing object for Result, through which GetValue builds every success and failure.
        /// </summary>
        readonly Result<AudienceType> fResult = new Result<AudienceType>();
        public ModuleMedia()
        {
            InitializeComponent();
            InitEvent();
            
            // Runs the mode handler once with null arguments, so the labels and lists match the
            // group's initial key before the user changes anything.
            SelectionChangedMedia(null, null);
        }
        void InitEvent()
        {
            JwGroupBox_Media.SelectionChanged += SelectionChangedMedia;
            JwGroupBox_DirectionalLogic.SelectionChanged += SelectionChangedDLogic;
            JwSelectBox_Source.SelectionChanged += SelectionChanged_Source;
        }
        /// <summary>
        /// Mirrors the left-hand selection into the right-hand list and updates the selected count.
        /// </summary>
        private void SelectionChanged_Source(object a, SelectionChangedEventArgs b)
        {
            List<JwSelectBoxItem> dataList = JwSelectBox_Source.GetSelectedItems();
            List<JwSelectBoxItem> kvTable_Y = new List<JwSelectBoxItem>();
            foreach (var item in dataList)
            {
                // Creates new items so the right-hand list does not hold the left-hand item
                // objects; only Key and Value are carried over.
                JwSelectBoxItem kv = new JwSelectBoxItem();
                kv.Key = item.Key.ToString();
                kv.Value = item.Value;
                kvTable_Y.Add(kv);
            }
            JwSelectBox_YSource.SetItemsSource(kvTable_Y);
            Run_SelectedCount.Text = dataList.Count.ToString();
            // In media mode (key 1), reaching exactly 10 selected items turns off hit testing on
            // the left list so no more can be clicked. Any other count re-enables it, so 9
            // selected items leave the list clickable.
            if (JwGroupBox_Media.GetSelectedKey<int>() == 1)
            {
                if (dataList.Count == 10)
                {
                    JwSelectBox_Source.IsHitTestVisible = false;
                }
                else
                {
                    JwSelectBox_Source.IsHitTestVisible = true;
                }
            }
        }

        /// <summary>
        /// Reacts to the directional-logic key only in modes 2 and 3; in modes 0 and 1 it does
        /// nothing.
        /// </summary>
        void SelectionChangedDLogic(object a, SelectionChangedEventArgs b)
        {
            int _index = JwGroupBox_Media.GetSelectedKey<int>();
            int _selectIndex = JwGroupBox_DirectionalLogic.GetSelectedKey<int>();
            if (_index == 2)
            {
                // Key 1 fetches the custom packages again and keeps only the media-package type.
                // Clear() then drops any picks made under the previous key.
                if (_selectIndex == 1)
                {
                    long[] _customMediaPackageIds = new long[] { };
                    ar = CustomMP.List(accid, _customMediaPackageIds);
                    ItemsSource = new List<KeyValueItem>();
                    foreach (CustomMPInfo _item in ar.Datas)
                    {
                        KeyValueItem kv = new KeyValueItem();
                        if (_item.MpType == EMpType.媒体媒体包)
                        {
                            kv.Key = _item.MpId.ToString();
                            kv.Value = _item.MpName;
                            ItemsSource.Add(kv);
                        }
                    }
                    JwSelectBox_Source.SetDataSource(ItemsSource);
                    Run_Count.Text = ItemsSource.Count.ToString();
                    TextBox_Search.Watermark = $"搜索媒体包名称";
                    Run_Name.Text = $"媒体包名称";
                    Run_NameY.Text = $"已选媒体包";
                    Clear();
                }
                // Key 2 reuses ar from the last fetch rather than calling CustomMP.List, and keeps
                // only the placement-package type.
                if (_selectIndex == 2)
                {
                    ItemsSource = new List<KeyValueItem>();
                    foreach (CustomMPInfo _item in ar.Datas)
                    {
                        KeyValueItem kv = new KeyValueItem();
                        if (_item.MpType == EMpType.版位媒体包)
                        {
                            kv.Key = _item.MpId.ToString();
                            kv.Value = _item.MpName;
                            ItemsSource.Add(kv);
                        }
                    }
                    JwSelectBox_Source.SetDataSource(ItemsSource);
                    Run_Count.Text = ItemsSource.Count.ToString();
                    TextBox_Search.Watermark = $"搜索版位包名称";
                    Run_Name.Text = $"版位包名称";
                    Run_NameY.Text = $"已选版位包";
                    Clear();
                }
            }
            // In mode 3 the list stays as SelectionChangedMedia loaded it. Only the labels, the
            // count and the selection change.
            if (_index == 3)
            {
                if (_selectIndex == 1)
                {
                    Run_Count.Text = ItemsSource.Count.ToString();
                    TextBox_Search.Watermark = $"搜索行业类别";
                    Run_Name.Text = $"行业类别";
                    Run_NameY.Text = $"已选行业类别";
                    Clear();
                }
                if (_selectIndex == 2)
                {
                    Run_Count.Text = ItemsSource.Count.ToString();
                    TextBox_Search.Watermark = $"搜索出价方式名称";
                    Run_Name.Text = $"出价方式名称";
                    Run_NameY.Text = $"已选出价方式";
                    Clear();
                }
            } 
        }
        /// <summary>
        /// Rebuilds the panel for the chosen mode: labels, visibility, the left list, and an empty
        /// right list. The parameters are nullable so the constructor can call it directly.
        /// </summary>
        void SelectionChangedMedia(object? a, SelectionChangedEventArgs? b)
        {
            int _index = JwGroupBox_Media.GetSelectedKey<int>();
            // Mode 0 hides both the directional group and the picker content, leaving nothing to
            // select. GetValue then returns empty arrays for it.
            if (_index == 0)
            {
                JwGroupBox_DirectionalLogic.Visibility = Visibility.Collapsed;
                DirectionalLogic_Content.Visibility = Visibility.Collapsed;
            }
            if (_index == 1)
            {
                JwSelectBox_Source.IsHitTestVisible = true;
                TextBox_Search.Watermark = $"搜索媒体";
                Run_Name.Text = $"媒体名称";
                Run_NameY.Text = $"已选媒体";
                // Mode 1 is the capped mode (see the 10-item limit in SelectionChanged_Source);
                // modes 2 and 3 label their count as unlimited.
                Run_NumCount.Text = "上限";
                JwGroupBox_DirectionalLogic.Visibility = Visibility.Collapsed;
                DirectionalLogic_Content.Visibility = Visibility.Visible;
                ReturnArray<MediaPackagesInfo> list = Search.GetMediaPackages(accid, false);
                // Select-all is hidden when more than 10 packages come back, matching the 10-item
                // cap. The check counts every returned package, before the Type filter below, so
                // 12 returned packages hide the button even if fewer than 10 are listed.
                if(list.Datas.Length > 10)
                {
                    Button_CheckAll.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Button_CheckAll.Visibility = Visibility.Visible;
                }
                ItemsSource = new List<KeyValueItem>();
                foreach (var item in list.Datas)
                {
                    // Only packages with Type 0 are offered.
                    if (item.Type == 0)
                    {
                        KeyValueItem kv = new KeyValueItem();
                        kv.Key = item.Id.ToString();
                        kv.Value = item.Name;
                        ItemsSource.Add(kv);
                    }
                }
                Run_Count.Text = ItemsSource.Count.ToString();
                JwSelectBox_Source.SetDataSource(ItemsSource);
                JwSelectBox_YSource.SetDataSource(new List<JwSelectBoxItem>());
            }
            if (_index == 2)
            {
                JwSelectBox_Source.IsHitTestVisible = true;
                TextBox_Search.Watermark = $"搜索媒体包名称";
                Run_Name.Text = $"媒体包名称";
                Run_NameY.Text = $"已选媒体包";
                Run_NumCount.Text = "不限";
                JwGroupBox_DirectionalLogic.Visibility = Visibility.Visible;
                DirectionalLogic_Content.Visibility = Visibility.Visible;
                // Resets the directional group to its first entry, which matches the media-package
                // type list loaded next.
                JwGroupBox_DirectionalLogic.SelectedIndex = 0;
                long[] _customMediaPackageIds = new long[] { };
                ar = CustomMP.List(accid, _customMediaPackageIds);
                ItemsSource = new List<KeyValueItem>();
                foreach (CustomMPInfo _item in ar.Datas)
                {
                    KeyValueItem kv = new KeyValueItem();
                    if (_item.MpType == EMpType.媒体媒体包)
                    {
                        kv.Key = _item.MpId.ToString();
                        kv.Value = _item.MpName;
                        ItemsSource.Add(kv);
                    }
                }
                JwSelectBox_Source.SetDataSource(ItemsSource);
                Run_Count.Text = ItemsSource.Count.ToString();
                Button_CheckAll.Visibility = Visibility.Visible;
                JwSelectBox_YSource.SetDataSource(new List<JwSelectBoxItem>());

            }
            if (_index == 3)
            {
                JwSelectBox_Source.IsHitTestVisible = true;
                TextBox_Search.Watermark = $"搜索行业类别";
                Run_Name.Text = $"行业类别";
                Run_NameY.Text = $"已选行业类别";
                Run_NumCount.Text = "不限";
                JwGroupBox_DirectionalLogic.Visibility = Visibility.Visible;
                DirectionalLogic_Content.Visibility = Visibility.Visible;
                JwGroupBox_DirectionalLogic.SelectedIndex = 0;
                // Categories come from a local enum source rather than a service call, so this
                // mode does not use accid.
                var computingEnumList = BaiduFeedEnumManager.GetSource(BaiduFeedEnum.IndustryCategory);
                Run_Count.Text = computingEnumList.Count.ToString();
                ItemsSource = new List<KeyValueItem>();
                foreach (var item in computingEnumList)
                {
                    KeyValueItem kv = new KeyValueItem();
                    kv.Key = item.Key.ToString();
                    kv.Value = item.Value;
                    ItemsSource.Add(kv);
                }
                JwSelectBox_Source.SetDataSource(ItemsSource);
                Button_CheckAll.Visibility = Visibility.Visible;
                JwSelectBox_YSource.SetDataSource(new List<JwSelectBoxItem>());
            }
        }
        /// <summary>
        /// Unselects the left-hand item whose key matches the removed right-hand item. The search
        /// covers only currently selected items; if there are none, or no key matches, nothing
        /// changes.
        /// </summary>
        void JwSelectBox_YSource_DeleteItem(JwSelectBox ui, JwSelectBoxItem item)
        {
            JwSelectBoxItem selected = JwSelectBox_Source.GetSelectedItems()?.Find(a => a.Key == item.Key);
            if (selected != null)
            {
                selected.IsSelected = false;
            }
        }
        void Button_Clear_Click(object a, RoutedEventArgs b)
        {
            Clear();
        }
        /// <summary>
        /// Unselects every left item and empties the right list. The count is read back from the
        /// emptied list, so it shows 0.
        /// </summary>
        void Clear()
        {
            foreach (JwSelectBoxItem _item in JwSelectBox_Source.GetItems())
            {
                _item.IsSelected = false;
            }
            JwSelectBox_YSource.SetDataSource(new List<JwSelectBoxItem>());
            List<JwSelectBoxItem> dataList = JwSelectBox_YSource.GetItems();
            Run_SelectedCount.Text = dataList.Count.ToString();
        }
        /// <summary>
        /// Marks every left item selected and rebuilds the right list from copies of all of them.
        /// For example, 7 listed items give a selected count of 7.
        /// </summary>
        void Button_CheckAll_Click(object a, RoutedEventArgs b)
        {
            List<JwSelectBoxItem> _kvTable_Source = JwSelectBox_Source.GetItems();
            List<JwSelectBoxItem> _kvTable_Y = new List<JwSelectBoxItem>();
            foreach (var item in _kvTable_Source)
            {
                JwSelectBoxItem kv = new JwSelectBoxItem();
                kv.Key = item.Key.ToString();
                kv.Value = item.Value;
                item.IsSelected = true;
                _kvTable_Y.Add(kv);
            }
            Run_SelectedCount.Text = _kvTable_Source.Count.ToString();
            JwSelectBox_YSource.SetItemsSource(_kvTable_Y);
        }
        /// <summary>
        /// Stores the account id, the same way SetAccid does.
        /// </summary>
        public void GetAccid(long accid)
        {
            this.accid = accid;
        }
        /// <summary>
        /// Puts the given count into the popup's description text.
        /// </summary>
        public void SetShow(int curNum)
        {
            this.SetDesc($"选择{curNum}个版位");
        }
        /// <summary>
        /// Hides the mode group so the user can no longer switch modes; the current mode is kept.
        /// </summary>
        public void MediaCall()
        {
            JwGroupBox_Media.Visibility = Visibility.Collapsed;
        }

        #region IResultFilter
        public Result<AudienceType> Result => fResult;
        /// <summary>
        /// Used by the popup base class to collect the outcome; it simply returns what GetValue
        /// builds.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Builds the AudienceType from the current mode and the right-hand list. Each mode fills
        /// at most one array and leaves the others empty.
        /// </summary>
        public Result<AudienceType> GetValue()
        {
            int index = JwGroupBox_Media.GetSelectedKey<int>();
            int selectIndex = JwGroupBox_DirectionalLogic.GetSelectedKey<int>();
            // Keys of the right-hand list's selected items, which are the package ids or category
            // keys to save.
            List<string>? ydata = JwSelectBox_YSource.GetSelectedKeys();
            // IsChecked is a nullable bool, so both false and null give 0.
            int deeplinkOnly = CheckBox_DeepLinkOnly.IsChecked == true ? 1 : 0;
            switch (index)
            {
                // Mode 0 ignores any selection and always succeeds with empty arrays.
                case 0:
                    return Result
                        .Success(new AudienceType()
                        {
                            MediaPackage = new string[] { },
                            MediaidsBindType = 0,
                            CustomMediaPackage = new string[] { },
                            MediaCategories = new string[] { },
                            MediaCategoriesBindType = 0,
                            DeeplinkOnly = deeplinkOnly
                        });
                case 1:
                    // Modes 1 to 3 fail with a message when the right-hand list has no selected
                    // keys or returns null.
                    if (ydata == null || ydata.Count == 0)
                    {
                        return Result.Fail("请选择媒体");
                    }
                    return Result
                        .Success(new AudienceType()
                        {
                            MediaPackage = ydata.ToArray(),
                            MediaidsBindType = 0,
                            CustomMediaPackage = new string[] { },
                            MediaCategories = new string[] { },
                            MediaCategoriesBindType = 0,
                            DeeplinkOnly = deeplinkOnly
                        });
                // For example, custom packages "12" and "34" with directional key 2 give
                // CustomMediaPackage ["12","34"] and MediaidsBindType 2.
                case 2:
                    if (ydata == null || ydata.Count == 0)
                    {
                        return Result.Fail("请选择媒体");
                    }
                    return Result
                        .Success(new AudienceType()
                        {
                            MediaPackage = new string[] { },
                            MediaidsBindType = selectIndex,
                            CustomMediaPackage = ydata.ToArray(),
                            MediaCategories = new string[] { },
                            MediaCategoriesBindType = 0,
                            DeeplinkOnly = deeplinkOnly
                        });
                // Categories store the directional key in MediaCategoriesBindType instead of
                // MediaidsBindType.
                case 3:
                    if (ydata == null || ydata.Count == 0)
                    {
                        return Result.Fail("请选择媒体");
                    }
                    return Result
                       .Success(new AudienceType()
                       {
                           MediaPackage = new string[] { },
                           MediaidsBindType = 0,
                           CustomMediaPackage = new string[] { },
                           MediaCategories = ydata.ToArray(),
                           MediaCategoriesBindType = selectIndex,
                           DeeplinkOnly = deeplinkOnly
                       });
                default:
                    break;
            }
            // Any mode key outside 0 to 3 falls through to the same empty success as mode 0.
            return Result
                .Success(new AudienceType()
                {
                    MediaPackage = new string[] { },
                    MediaidsBindType = 0,
                    CustomMediaPackage = new string[] { },
                    MediaCategories = new string[] { },
                    MediaCategoriesBindType = 0,
                    DeeplinkOnly = deeplinkOnly
                });
        }
        #endregion
        /// <summary>
        /// Marks every left item whose key appears in arr. It only sees the items already loaded in
        /// JwSelectBox_Source, so the list for the target mode must be in place first. A bind of 0
        /// leaves the directional group as it is.
        /// </summary>
        void SetData(string[] arr,int? bind)
        {
            if (bind == 0)
            {
                foreach (JwSelectBoxItem _item in JwSelectBox_Source.GetItems())
                {
                    foreach (var mp in arr)
                    {
                        if (_item.Key == mp)
                        {
                            _item.IsSelected = true;
                        }
                    }
                }
            }
            else
            {
                // Restores the directional key before marking items, for example 2 for placement
                // packages in mode 2.
                JwGroupBox_DirectionalLogic.SetSelectedByKey(bind!);
                foreach (JwSelectBoxItem _item in JwSelectBox_Source.GetItems())
                {
                    foreach (var mp in arr)
                    {
                        if (_item.Key == mp)
                        {
                            _item.IsSelected = true;
                        }
                    }
                }
            }

        }
        public void SetAccid(long accid)
        {
            this.accid = accid;
        }
        /// <summary>
        /// Picks the mode in a fixed order: custom packages with a nonzero bind type first, then
        /// categories with a nonzero bind type, then media packages, and otherwise mode 0. A value
        /// holding both custom packages and categories therefore restores only the custom packages.
        /// </summary>
        public void SetValue(AudienceType data)
        {
            if (data.CustomMediaPackage != null && data.CustomMediaPackage.Length > 0 && data.MediaidsBindType != 0)
            {
                JwGroupBox_Media.SelectedIndex = 2;
                SetData(data.CustomMediaPackage, data.MediaidsBindType);
            }
            else if (data.MediaCategories != null && data.MediaCategories.Length > 0 && data.MediaCategoriesBindType != 0)
            {
                JwGroupBox_Media.SelectedIndex = 3;
                SetData(data.MediaCategories, data.MediaCategoriesBindType);
            }
            else if (data.MediaPackage != null && data.MediaPackage.Length > 0 && data.MediaPackage[0] != "999996")
            {
                // A media package list whose first entry is "999996" is not taken as a selection
                // and falls through to mode 0.
                JwGroupBox_Media.SelectedIndex = 1;
                // Passes bind 0 so the directional group is not touched; mode 1 hides that group
                // anyway.
                SetData(data.MediaPackage, 0);
            }
            else
            {
                JwGroupBox_Media.SelectedIndex = 0;
            }
            // Only a DeeplinkOnly value of 1 checks the box; any other value unchecks it.
            CheckBox_DeepLinkOnly.IsChecked = data.DeeplinkOnly == 1;
        }
        /// <summary>
        /// For types 1 and 2, sets the custom-package labels and marks items in the passed list
        /// whose key is in _customMediaPackage; any other type changes nothing. It works on the
        /// list it is given, not on the control's own items.
        /// </summary>
        public void SetYSource(List<JwSelectBoxItem> items,string[] _customMediaPackage, int _type)
        {
            if (_type == 1)
            {
                TextBox_Search.Watermark = $"搜索媒体包名称";
                Run_Name.Text = $"媒体包名称";
                Run_NameY.Text = $"已选媒体包";
                Run_NumCount.Text = "不限";
                foreach (var mp in items)
                {
                    foreach (var item in _customMediaPackage)
                    {
                        if(mp.Key == item)
                        {
                            mp.IsSelected = true;
                        }
                    }
                }
            }
            else if(_type == 2)
            {
                TextBox_Search.Watermark = $"搜索媒体包名称";
                Run_Name.Text = $"版位包名称";
                Run_NameY.Text = $"已选版位包";
                Run_NumCount.Text = "不限";
                foreach (var mp in items)
                {
                    foreach (var item in _customMediaPackage)
                    {
                        if (mp.Key == item)
                        {
                            mp.IsSelected = true;
                        }
                    }
                }
            }
        }
    }
}
