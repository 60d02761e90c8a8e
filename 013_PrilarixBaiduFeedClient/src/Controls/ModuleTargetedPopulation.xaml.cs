/*
 * Popup editor for choosing crowd packages: the user picks a mode in a group box, adds audience
 * packages through a modal Audiences dialog into the _Include list, and GetValue turns the listed
 * keys into a comma-joined CrowdIDs string on a TargetCrowdPackage. SetValue goes the other way,
 * reading CrowdIDs through MyJson into a list of strings and looking up display names from
 * packages queried from the account's table. accountId must be set by the one-argument
 * constructor, GetAccId or SetAccountId before adding or calling SetValue. _Include is the shared
 * backing list, and each add, clear or SetValue pushes it to JwSelectBox_Include with
 * SetDataSource.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
// The screen's log (Plugin.Log) is the feed's LogHelper.Log.
using Plugin = Prilarix.Baidu.Feed.LogHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 模块-定向人群
    /// </summary>
    public partial class ModuleTargetedPopulation : UserControlPopup, IResultFilter<TargetCrowdPackage>
    {
        /// <summary>
        /// Account used by the Audiences dialog and the package query; it stays 0 until a setter or
        /// the one-argument constructor assigns it.
        /// </summary>
        private long accountId = 0;
        /// <summary>
        /// Keys are audience ids as text, and adding rejects a key that is already present.
        /// </summary>
        List<KeyValueItem> _Include = new List<KeyValueItem>();//定向人群
        List<KeyValueItem> _Exclude = new List<KeyValueItem>();//限定人群
        /// <summary>
        /// The same instance is exposed by Result and passed to Success on every GetValue call.
        /// </summary>
        readonly Result<TargetCrowdPackage> _Result = new Result<TargetCrowdPackage>();
        /// <summary>
        /// Chains to the parameterless constructor first, so the XAML parts and event hooks exist
        /// before the account id is stored.
        /// </summary>
        public ModuleTargetedPopulation(long aAccId) : this()
        {
            accountId = aAccId;
        }
        public ModuleTargetedPopulation()
        {
            InitializeComponent();
            JwGroupBox_Audiences.SelectionChanged += JwGroupBox_Audiences_SelectionChanged;

            JwSelectBox_Include.DeleteItem += JwSelectBox_Include_DeleteItem;
            JwButton_Include_Add.Click += JwButton_Include_Add_Click;
            JwButton_Include_clect.Click += JwButton_Include_clect_delete;
            JwButton_eldscrowds_Add.Click += JwButton_eldscrowds_Add_Click;
        }
       

            
        private void JwButton_eldscrowds_Add_Click(object a, RoutedEventArgs b)
        {
        }

        /// <summary>
        /// Empties the include list and rebinds the select box so it shows no packages.
        /// </summary>
        public void JwButton_Include_clect_delete(object sender, RoutedEventArgs e)
        {
            _Include.Clear();
            JwSelectBox_Include.SetDataSource(_Include);
        }

        private void JwButton_Include_Add_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The dialog receives the current account id, so that id must already be set when
                // the button is clicked.
                var form = new Audiences(accountId);
                if (ShellWindow.PopupShowDialog("选择人群包", form, Window.GetWindow(this)))
                {
                    foreach (GridAudienceItem _GridItem in form.Result.Data)
                    {
                        // Skips packages whose id text already exists as a key, so picking id 5
                        // twice leaves one item with Key "5".
                        if (_Include.Find((c) => { return c.Key == _GridItem.AudienceId.ToString(); }) == null)
                        {
                            _Include.Add(new KeyValueItem() { Key = _GridItem.AudienceId.ToString(), Value = _GridItem.AudienceName, Tag = _GridItem });
                        }
                    }
                    // Rebinding only happens when the dialog returns true; a cancelled dialog
                    // leaves both the list and the view unchanged.
                    JwSelectBox_Include.SetDataSource(_Include);
                }
            }
            catch (Exception e)
            {
                // Failures while opening the dialog or reading its result are logged and not
                // rethrown from the click handler.
                Plugin.Log.Error("加载选择人群ID失败", e);
            }
        }

        /// <summary>
        /// Only _Include is updated here, with no rebind; the entry is found by key, and an unknown
        /// key is ignored.
        /// </summary>
        private void JwSelectBox_Include_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            var data = _Include.Find((c) => { return c.Key == b.Key; });
            if (data != null)
            {
                _Include.Remove(data);
            }
        }

        private void JwSelectBox_eldscrowds_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            var data = _Exclude.Find((c) => { return c.Key == b.Key; });
            if (data != null)
            {
                _Exclude.Remove(data);
            }
        }

        private void JwGroupBox_Audiences_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // Key 0 hides both panels, key 1 shows only the targeted panel, and any other key
            // shows only the shop panel.
            int key = JwGroupBox_Audiences.GetSelectedKey<int>();
            if (key == 0) { StackPanel_Targeted.Visibility = StackPanel_shop.Visibility = Visibility.Collapsed; }
            else if (key == 1) { StackPanel_Targeted.Visibility = Visibility.Visible; StackPanel_shop.Visibility = Visibility.Collapsed; }
            else { StackPanel_Targeted.Visibility = Visibility.Collapsed; StackPanel_shop.Visibility = Visibility.Visible; }
        }

      
        public void GetAccId(long aAccId)
        {
            accountId = aAccId;
        }

        private List<GridAudienceItem> queryTargeteAudiencePackageList()
        {
            var selectColums = new SqlColumn[]{
                 BaiduFeed.MaterialExtAudiencePackage.GroupId,//人群包ID int
                 BaiduFeed.MaterialExtAudiencePackage.GroupName,//人群包名称 string
                 BaiduFeed.MaterialExtAudiencePackage.CreateTime,//创建时间 DateTime
                 BaiduFeed.MaterialExtAudiencePackage.GroupTypeDesc,//人群包类型 string
            };
            var where = new WhereBuilder();
            where.And(BaiduFeed.MaterialExtAudiencePackage.GroupStatus == 3);

            var command = BaiduFeed.MaterialExtAudiencePackage.Select(selectColums);
            command.WhereBuilder = where;
            // The table index is derived from accountId; a null reader result returns an empty
            // list instead of failing.
            var dataReaderItems = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, accountId))?.Read();
            if (dataReaderItems == null) { return new List<GridAudienceItem>(); }

            List<GridAudienceItem> audiencePackages = new List<GridAudienceItem>();
            foreach (var dataItem in dataReaderItems)
            {
                GridAudienceItem audiencePackage = new GridAudienceItem();
                // The explicit string casts on GroupId and CreateTime mean those values must come
                // back as text, or the cast throws.
                audiencePackage.AudienceId = MyConvert.ToLong((string)dataItem[BaiduFeed.MaterialExtAudiencePackage.GroupId], 0);
                audiencePackage.AudienceType = dataItem[BaiduFeed.MaterialExtAudiencePackage.GroupTypeDesc].ToString();
                audiencePackage.AudienceName = dataItem[BaiduFeed.MaterialExtAudiencePackage.GroupName].ToString();
                // CreateTime is reformatted into 24-hour year-month-day text for display in the
                // grid item.
                audiencePackage.CreateTime = MyConvert.ToDateTime((string)dataItem[BaiduFeed.MaterialExtAudiencePackage.CreateTime]).ToString("yyyy-MM-dd HH:mm:ss");
                audiencePackages.Add(audiencePackage);
            }
            return audiencePackages;
        }

        public void ResetAudience(int obj)
        {
            // A value of 1 gives the two-option list; any other value gives the single shopping
            // interest option.
            JwGroupBox_Audiences.ItemsText = obj == 1 ? "定向人群,限定人群" : "购物兴趣人群";
        }

        public Result<TargetCrowdPackage> Result => _Result;

        public void SetAccountId(long accountId)
        {
            this.accountId = accountId;
        }

        public void SetShow(int curNum)
        {
            // For example, curNum 3 sets the description to 选择（3）人群包.
            SetDesc("选择（" + curNum.ToString() + "）人群包");
        }

        public Result<TargetCrowdPackage> GetValue()
        {
            TargetCrowdPackage targetCrowdPackage = new TargetCrowdPackage();
            // With key 0 the package is returned empty, and any listed items are ignored.
            if (JwGroupBox_Audiences.GetSelectedKey<int>() == 0) { return _Result.Success(targetCrowdPackage); }
            // Ids are taken from the select box's current items, not from _Include.
            var includes = JwSelectBox_Include.GetItems();
            List<long> audienceIds1 = new List<long>();
            foreach (var item in includes)
            {
                // Each key is converted to long with 0 as the second argument, so keys "12" and
                // "34" produce CrowdIDs "12,34".
                long audienceId = MyConvert.ToLong(item.Key, 0);
                audienceIds1.Add(audienceId);
            }
            // Only CrowdIDs is filled; ExceptIDs keeps its default value.
            targetCrowdPackage.CrowdIDs = string.Join(",", audienceIds1);
            return _Result.Success(targetCrowdPackage);
        }

        public void SetValue(TargetCrowdPackage data)
        {
            _Include.Clear();
            _Exclude.Clear();
            // Null data, or data whose two id strings are both empty, selects key 0 and leaves
            // both lists empty.
            if (data == null || (string.IsNullOrEmpty(data.CrowdIDs) && string.IsNullOrEmpty(data.ExceptIDs))) { JwGroupBox_Audiences.SetSelectedByKey<int>(0); }
            else
            {
                // Package names are loaded from the database once per call and then matched
                // against each id as text.
                var audienceDatas = queryTargeteAudiencePackageList();
                var includes = MyJson.Deserialize<List<string>>(data.CrowdIDs);
                // A null or empty list still falls through to select key 1, just with no items.
                if (includes != null && includes.Count > 0)
                {
                    foreach (var item in includes)
                    {
                        KeyValueItem keyValue = new KeyValueItem();
                        keyValue.Key = item;
                        keyValue.Tag = item;
                        var vV = audienceDatas.Find((c) => { return c.AudienceId.ToString().Equals(item); });
                        if (vV != null)
                        {
                            keyValue.Value = vV.AudienceName;
                        }
                        else
                        {
                            // An id with no matching package is displayed using its own key text.
                            keyValue.Value = keyValue.Key;
                        }
                        _Include.Add(keyValue);
                    }
                }
                JwGroupBox_Audiences.SetSelectedByKey<int>(1);
            }
            // Rebinding runs on both branches, so the select box always shows the cleared or
            // refilled list.
            JwSelectBox_Include.SetDataSource(_Include);
        }

        public override IResult ResultFilter()
        {
            // The popup's filter result is whatever GetValue builds.
            return this.GetValue();
        }

        public void IsShop(int mSunject)
        {
            // Only 7 adds the third, shopping interest, option; any other value offers the
            // two-option list.
            if (mSunject == 7)
            {
                JwGroupBox_Audiences.ItemsText = "不限定人群,定向人群,购物兴趣人群";
            }
            else
            {
                JwGroupBox_Audiences.ItemsText = "不限定人群,定向人群";
            }
        }

       
    }
}
