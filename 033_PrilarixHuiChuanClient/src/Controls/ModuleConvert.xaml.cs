/*
 * Implements a popup control for choosing a conversion-tracking item, grouped by type, for an ad
 * account. DataBinding loads the account's conversion records and path monitors into per-group
 * lists, filtered by any bound iOS app id or package name. SetLinkType then decides which groups
 * the type selector offers, from the intersection of the allowed groups of the given link types.
 * Choosing a group shows only the child controls of StackPanel_Conv whose integer Tag equals the
 * group key. GetValue reads the selected item back from the matching combo box, and both group and
 * item selections raise the type-change events.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls
{
    using Control = System.Windows.Controls.Control;
    /// <summary>
    /// ModuleConvert.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleConvert : UserControlPopup, IResultFilter<KeyValueItem>
    {
        public Dictionary<int, List<JwComboBoxItem>> ItemDic => _itemDic;

        /// <summary>
        /// Item lists keyed by group type: tracking modes taken from record data, -1 for the promo
        /// code entry and -2 for path monitors. DataBinding clears and refills the lists in place,
        /// so any combo box given one of these lists as its ItemsSource sees the new content.
        /// </summary>
        private Dictionary<int, List<JwComboBoxItem>> _itemDic = new Dictionary<int, List<JwComboBoxItem>>
        {
            { 0,new List<JwComboBoxItem>()},
            { 1,new List<JwComboBoxItem>()},
            { 2,new List<JwComboBoxItem>()},
            { 3,new List<JwComboBoxItem>()},
            { 4,new List<JwComboBoxItem>()},
            { 5,new List<JwComboBoxItem>()},
            { -1,new List<JwComboBoxItem>()},
            { -2,new List<JwComboBoxItem>()},
            { 8,new List<JwComboBoxItem>()},
        };

        /// <summary>
        /// Display label for each group key, written into the type selector's ItemsText by
        /// SetLinkType.
        /// </summary>
        private Dictionary<int, string> _groupText = new Dictionary<int, string>
        {
            { 0,"无"},
            { 1,"网页推广"},
            { 2,"应用推广(下载)"},
            { 3,"应用推广(激活)"},
            { 4,"小程序" },
            { 5,"视频推广(下载)" },
            { -1,"推广码" },
            { -2,"路径监测" },
            { 8,"私信留资推广" },
        };

        /// <summary>
        /// Allowed group keys per link type; the last element of each array is the default group,
        /// marked with a star by SetLinkType (for example 3 for link type 0 and 5 for link type 1).
        /// </summary>
        private Dictionary<int, int[]> _linkTypes = new Dictionary<int, int[]>
        {
            { 0 , new int[]{ 0,1,2,3,4,-1,8,5,3 } },
            { 1 , new int[]{ 0,4,3,-2,8,-2,5} },
            { 2 , new int[]{ 0,4,5,-2,8,4 } },
            { 3 , new int[]{ 0,4,5,4,8 } },
            { 4 , new int[]{ 0,1,2,3,4,5,-1,-2,8 } },

        };

        /// <summary>
        /// 默认组类型
        /// </summary>
        private int[] _defaultGTypes = new int[1];
        /// <summary>
        /// Filters applied on the next DataBinding call, so BindAppPackege and BindPackegeName must
        /// be called before it.
        /// </summary>
        private string _link = null;
        private long? _iosId = null;
        private string _packageName = null;
        /// <summary>
        /// Both events carry the group key and the deep conversion type, which is 0 when none is
        /// known.
        /// </summary>
        public event Action<int, int> DeepTypeChangedEvent;
        public event Action<int, int> ConvertTypeChangedEvent;

        public ModuleConvert()
        {
            this.InitializeComponent();

            // Until a group is chosen, only the controls tagged 3 are visible.
            this.SetStackPanelVisibility((item, tag) =>
            {
                item.Visibility = tag == 3 ? Visibility.Visible : Visibility.Collapsed;
            });

            // Typed text filters the path-monitor list by substring of the item's Value; empty
            // text returns the whole list.
            this.JwComboBox_Jf.CustomFilterDelegate = new Func<string, List<JwComboBoxItem>>((w) =>
            {
                if (string.IsNullOrEmpty(w))
                {
                    return _itemDic[-2];
                }
                return _itemDic[-2].FindAll(item => item.Value.Contains(w)).ToList();
            });
            this.JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            // Each combo box passes its own group key, so listeners can tell which group raised
            // the selection.
            this.JwComboBox_WebpageApi.Selected += (item) => { Conv3_ItemSelected(1, item); };
            this.JwComboBox_ActiveApi.Selected += (item) => { Conv3_ItemSelected(3, item); };
            this.JwComboBox_AppDownloadSDK.Selected += (item) => { Conv3_ItemSelected(5, item); };
            this.JwComboBox_Ask.Selected += (item) => { Conv3_ItemSelected(8, item); };
            TargetEvent.ObjectLinkChangedEvent += TargetEvent_ObjectLinkChangedEvent;
        }

        private void Conv3_ItemSelected(int type, JwComboBoxItem b)
        {
            // Falls back to 0 when the item carries no AdConvertInfo or its DeepConvertType is
            // null.
            int dtype = 0;
            if (b.Tag is AdConvertInfo info)
            {
                dtype = info.DeepConvertType.HasValue ? info.DeepConvertType.Value : 0;
            }
            // Raises both events, unlike a group change, which raises only DeepTypeChangedEvent.
            ConvertTypeChangedEvent?.Invoke(type, dtype);
            DeepTypeChangedEvent?.Invoke(type, dtype);
        }

        private void JwGroupBox_Type_Selected(KeyValueItem item)
        {
            var k = item.Key.ToInt();
            // Shows the controls tagged with the chosen key and collapses every other tagged
            // control.
            SetStackPanelVisibility((i, tag) =>
            {
                i.Visibility = tag == k ? Visibility.Visible : Visibility.Collapsed;
            });
            // Only groups 1 and 5 look up a deep type from their current selection; any other
            // group reports 0.
            int? dType = 0;
            if (k == 1)
            {
                if (this.JwComboBox_WebpageApi.SelectedItem is JwComboBoxItem v3_1_w)
                {
                    if (v3_1_w.Tag is AdConvertInfo v3_1_info)
                    {
                        dType = v3_1_info.DeepConvertType;
                    }
                }
            }
            else if (k == 5)
            {
                if (this.JwComboBox_AppDownloadSDK.SelectedItem is JwComboBoxItem v5_1_w)
                {
                    if (v5_1_w.Tag is AdConvertInfo v5_1_info)
                    {
                        dType = v5_1_info.DeepConvertType;
                    }
                }
            }
            DeepTypeChangedEvent?.Invoke(k, dType.GetValueOrDefault());

        }

        public void SetLinkType(params int[] lTypes)
        {
            // An empty call reuses the last non-empty set, which starts as {0}, so link types
            // remain in effect until replaced.
            if (lTypes.Length == 0)
            {
                lTypes = this._defaultGTypes;
            }
            else
            {
                this._defaultGTypes = lTypes;
            }
            StringBuilder builder = new StringBuilder();
            // The default group is the last entry of the first link type's array; for {1, 2} it is
            // 5.
            int defaultValue = _linkTypes[lTypes[0]]
                                [_linkTypes[lTypes[0]].Length - 1];
            // Intersect keeps the first array's order and drops duplicates: for {1, 2},
            // {0,4,3,-2,8,-2,5} ∩ {0,4,5,-2,8,4} gives 0,4,-2,8,5.
            IEnumerable<int> linkTypes = _linkTypes[lTypes[0]];
            foreach (var item in lTypes)
            {
                linkTypes = linkTypes.Intersect(_linkTypes[item]);
            }

            // Set once the default group is found among the groups that have items.
            bool flg = false;
            foreach (int type in linkTypes)
            {
                // Groups with no loaded items are left out of the selector entirely.
                if (_itemDic[type].Count > 0)
                {
                    flg |= (type == defaultValue);
                    builder.Append(string.Format("{0}{1}:{2}、", type == defaultValue ? "☆" : "", type, _groupText[type]));
                }
            }
            // When the default group is not offered, an '@' is put in front of the item text.
            if (!flg)
            {
                builder.Insert(0, '@');
            }
            // Drops the trailing separator left by the last appended entry.
            this.JwGroupBox_Type.ItemsText = builder.Remove(builder.Length - 1, 1).ToString();
        }
        /// <summary>
        /// 远程账户数据加载
        /// </summary>
        /// <param name="accountId"></param>
        public void DataBinding(long accountId)
        {
            try
            {
                // Both queries use the database index chosen for this account.
                var dr = MaterialAdConvert
                    .Select(
                        MaterialAdConvert.Id,
                        MaterialAdConvert.Name,
                        MaterialAdConvert.Platform,
                        MaterialAdConvert.ConvertType,
                        MaterialAdConvert.DeepConvertType,
                        MaterialAdConvert.TrackMode,
                        MaterialAdConvert.CallbackUrl,
                        MaterialAdConvert.IosAppId,
                        MaterialAdConvert.PackageName)
                    .ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                //清空下拉数据
                foreach (var item in _itemDic)
                {
                    // Clears every group list before refilling, so repeated calls do not duplicate
                    // items.
                    item.Value.Clear();
                }
                foreach (var item in dr.Read())
                {
                    #region 过滤
                    // When an iOS app id is bound, a record is kept only if its IosAppId converts
                    // to the same value.
                    if (this._iosId != null && this._iosId != item[MaterialAdConvert.IosAppId].ToString().ToLong())
                    {
                        continue;
                    }

                    // Records with an empty package name pass the package filter; only a different
                    // non-empty name is skipped.
                    if (this._packageName != null && !string.IsNullOrEmpty(((string)item[MaterialAdConvert.PackageName])) && ((string)item[MaterialAdConvert.PackageName]) != this._packageName)
                    {
                        continue;
                    }
                    #endregion

                    var aType = new AdConvertInfo
                    {
                        Id = ((string)item[MaterialAdConvert.Id]).ToLong(),
                        Name = item[MaterialAdConvert.Name].ToString(),
                        ConvertType = ((string)item[MaterialAdConvert.ConvertType]).ToInt(),
                        DeepConvertType = ((string)item[MaterialAdConvert.DeepConvertType]).ToInt(),
                        Platform = ((string)item[MaterialAdConvert.Platform]).ToInt(),
                        TrackMode = (ETrackMode?)MyConvert.ToNullableInt(item[MaterialAdConvert.TrackMode]),
                        CallbackUrl = item[MaterialAdConvert.CallbackUrl].ToString()
                    };

                    // The record's TrackMode picks its group, and a null TrackMode puts it in
                    // group 0.
                    this._itemDic[(int)(aType.TrackMode ?? 0)].Add(new JwComboBoxItem(
                        new KeyValueItem(aType.Id.ToString(), aType.Name), aType)
                    );

                }
                // Group 0 always gets a "none" entry with key 0 and no tag, added after the data
                // records.
                this._itemDic[0].Add(new JwComboBoxItem(new KeyValueItem(0, "无"), null));
                //未绑定iOS应用时加载推广码
                if (MyConvert.ToInt(this._iosId, 0) <= 0)
                {
                    // The promo code entry is added only when no positive iOS app id is bound.
                    this._itemDic[-1].Add(new JwComboBoxItem(new KeyValueItem("1", "商品推广码"), new AdConvertInfo { ConvertType = 2, TrackMode = ETrackMode.ConvCode }));
                }
                //路径监控
                this._itemDic[-2].AddRange(MaterialConvertMonitor
                .Select(MaterialConvertMonitor.Id, MaterialConvertMonitor.Name)
                .ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId))
                .Read()
                .Select(item => new JwComboBoxItem
                {
                    Key = item[MaterialConvertMonitor.Id].ToString(),
                    Value = item[MaterialConvertMonitor.Name].ToString(),
                    Tag = new AdConvertInfo
                    {
                        ConvertType = ((string)item[MaterialConvertMonitor.Id]).ToInt(),
                        TrackMode = ETrackMode.ConvMonitor,
                    }
                }));
                // Called with no link and no link types, so every list is shown unfiltered and the
                // last link types are reused.
                this.SetLinkGroup();
            }
            catch (Exception ex)
            {
                // Any failure is only logged, which can leave the lists partly filled.
                GlobalLog.Error("converts:", ex);
            }
        }
        /// <summary>
        /// 设置默认链接及可选项
        /// </summary>
        /// <param name="link">链接</param>
        /// <param name="lTypes">链接类型(不传则沿用上次设置)</param>
        private void SetLinkGroup(string link = null, params int[] lTypes)
        {
            //不搜索则加载所有
            this.SetComboBoxItemsSource((cmb, tag) =>
             {
                 // With a link, a combo box keeps items that have no AdConvertInfo, no callback
                 // URL, or a callback URL containing the link after StringHelper.RemoveHttpHeader.
                 cmb.ItemsSource = string.IsNullOrEmpty(link) ? _itemDic[tag] : _itemDic[tag].FindAll(item =>
                 {
                     var convert = item.Tag as AdConvertInfo;
                     return convert == null || string.IsNullOrEmpty(convert.CallbackUrl) || convert.CallbackUrl.Contains(StringHelper.RemoveHttpHeader(link));
                 }).ToList();
             });


            this.SetLinkType(lTypes);
        }

        public Result<KeyValueItem> Result { get; private set; } = new Result<KeyValueItem>();
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        public Result<KeyValueItem> GetValue()
        {
            // The selected group key picks the combo box whose Tag matches it.
            int key = this.JwGroupBox_Type.GetSelectedKey<int>();
            // Returned as a success with an empty item when that group has no matching combo box
            // or no selection.
            Result<KeyValueItem> rData = new Result<KeyValueItem> { Data = new KeyValueItem(), State = ResultState.Success };
            this.SetComboBoxItemsSource((cmb, tag) =>
            {
                if (key == tag)
                {
                    var selectedItem = cmb.SelectedItem as JwComboBoxItem;
                    if (selectedItem != null)
                    {
                        rData = this.Result.Success(new KeyValueItem { Key = selectedItem.Key, Value = selectedItem.Value, Tag = selectedItem.Tag });
                    }
                }
            });
            return rData;
        }
        public void SetValue(KeyValueItem data)
        {
            // The Key of the incoming item holds the group key, and its Value holds the key of the
            // item to select.
            var sKey = data.Key.ToInt();

            this.JwGroupBox_Type.SetSelectedByKey(sKey);
            this.SetComboBoxItemsSource((cmb, tag) =>
            {
                // Combo boxes without an ItemsSource are skipped, so data should be bound before
                // setting a value.
                if (tag == sKey && cmb.ItemsSource != null)
                {
                    cmb.SetSelectedByKey(data.Value);
                }
            });
        }
        private void SetComboBoxItemsSource(Action<JwComboBox, int> action)
        {
            // Only children whose Tag parses as an integer and that are JwComboBox instances reach
            // the action.
            foreach (Control item in this.StackPanel_Conv.Children)
            {
                if (item.Tag != null && int.TryParse(item.Tag.ToString(), out int tag))
                {
                    if (item is JwComboBox)
                    {
                        action(item as JwComboBox, tag);
                    }
                }
            }
        }
        private void SetStackPanelVisibility(Action<Control, int> action)
        {
            // Same walk as SetComboBoxItemsSource, but every tagged control reaches the action.
            foreach (Control item in this.StackPanel_Conv.Children)
            {
                if (item.Tag != null && int.TryParse(item.Tag.ToString(), out int tag))
                {
                    if (item is Control)
                    {
                        action(item as Control, tag);
                    }
                }
            }
        }
        private void TargetEvent_ObjectLinkChangedEvent(string link)
        {
            _link = link;
            // The link text is taken as a link type, which SetLinkType also keeps as the new
            // default set.
            var convert = _link.ToInt();
            this.SetLinkType(convert);
        }

        /// <summary>
        /// 绑定iOS应用Id
        /// </summary>
        /// <param name="value"></param>
        internal void BindAppPackege(long? value)
        {
            // Only stored here; it takes effect when DataBinding filters records and decides on
            // the promo code entry.
            this._iosId = value;
        }

        internal void BindPackegeName(string value)
        {
            // Only stored here; it filters records by package name on the next DataBinding.
            this._packageName = value;
        }
    }
}
