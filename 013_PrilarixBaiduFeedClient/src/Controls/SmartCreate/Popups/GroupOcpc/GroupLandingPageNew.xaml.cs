/*
 * Drives a popup for choosing a landing page and building a monitoring URL for a group. The
 * constructor wires the controls: a two-option group box switches between two grids, three check
 * boxes add or remove id placeholders on the monitoring URL text, and two text boxes show live
 * byte counts. Callers must supply the account id and model level through SetModeLeveL before the
 * second option or the page picker is used, because the database index and the picker's shop mode
 * come from them. SetConvertItem hands over the combo items that the picker marks as selected
 * after raising GetConvertEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Common;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.GroupOcpc
{
    /// <summary>
    /// GroupLandingPageNew.xaml 的交互逻辑
    /// </summary>
    public partial class GroupLandingPageNew
    {
        /// <summary>
        /// Raised after a page is picked and before the matching items are marked, so handlers can
        /// refresh those items first.
        /// </summary>
        public event Action GetConvertEvent;
        /// <summary>
        /// Account id used to pick the database index and to open the page picker; it stays zero
        /// until SetModeLeveL runs.
        /// </summary>
        public long mAccId;
        private ModelLevel _modelLevel;
        /// <summary>
        /// Held by reference from SetConvertItem, so setting IsSelected on these items changes the
        /// caller's own objects.
        /// </summary>
        private IEnumerable<JwComboBoxItem>_jwComboBoxItems;

        public GroupLandingPageNew()
        {
            InitializeComponent();
            InitEvents();
        }

        private void InitEvents()
        {
            JwGroupBox_DownLink.Selected += GroupLp_Selected;
            JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
            JwTextBox_PlanStrategyName.TextChanged += JwTextBox_PlanStrategyName_TextChanged;
            JwCheckBox_Plan.Click += JwCheckBox_Plan_Click;
            JwCheckBox_Group.Click += JwCheckBox_Group_Click;
            JwCheckBox_Idea.Click += JwCheckBox_Idea_Click;
        }

        /// <summary>
        /// Shows the byte length of the trimmed name with special characters replaced, counted
        /// under Encoding.Default, so a character that needs several bytes counts more than once;
        /// "ab" shows 2. Any exception is logged rather than raised.
        /// </summary>
        private void JwTextBox_PlanStrategyName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                var value = JwTextBox_PlanStrategyName.Text.Trim();
                var value_ = StringHelper.ReplaceSpecialChar(value);

                int originalByteLength = System.Text.Encoding.Default.GetByteCount(value_);
                JwLabelCount_StrategyName.Number = originalByteLength;
            }
            catch (Exception ex)
            {
                LogerHelper.LogerV3.Error(ExceptionConstant.PageLoadError, ex);
            }
        }

        private void JwCheckBox_Idea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var _ckbox = (bool)JwCheckBox_Idea.IsChecked;
                string oUrl = JwTextBox_MontiorURL.Text;

                if (_ckbox)
                {
                    JwTextBox_MontiorURL.Text = oUrl + "&ideaid=__IDEAID__";
                }
                else
                {
                    if (oUrl.Contains("&ideaid=__IDEAID__"))
                    {
                        JwTextBox_MontiorURL.Text = oUrl.Replace("&ideaid=__IDEAID__", string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                LogerHelper.LogerV3.Error(ExceptionConstant.SelectKeyError, ex);
            }
        }

        /// <summary>
        /// Same append-or-remove scheme as the idea box, using the unit placeholder.
        /// </summary>
        private void JwCheckBox_Group_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var _ckbox = (bool)JwCheckBox_Group.IsChecked;
                string oUrl = JwTextBox_MontiorURL.Text;

                if (_ckbox)
                {
                    JwTextBox_MontiorURL.Text = oUrl + "&unitid=__UNITID__";
                }
                else
                {
                    if (oUrl.Contains("&unitid=__UNITID__"))
                    {
                        JwTextBox_MontiorURL.Text = oUrl.Replace("&unitid=__UNITID__", string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                LogerHelper.LogerV3.Error(ExceptionConstant.OpenConfigPageError, ex);
            }
        }

        /// <summary>
        /// Same scheme with the plan placeholder; the three boxes act independently, so their
        /// tokens appear in the order in which they were checked.
        /// </summary>
        private void JwCheckBox_Plan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var _ckbox = (bool)JwCheckBox_Plan.IsChecked;
                string oUrl = JwTextBox_MontiorURL.Text;

                if (_ckbox)
                {
                    JwTextBox_MontiorURL.Text = oUrl + "&planid=__PLANID__";
                }
                else
                {
                    if (oUrl.Contains("&planid=__PLANID__"))
                    {
                        JwTextBox_MontiorURL.Text = oUrl.Replace("&planid=__PLANID__", string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                LogerHelper.LogerV3.Error(ExceptionConstant.LoadResultError, ex);
            }
        }

        public void SetConvertItem(IEnumerable<JwComboBoxItem> jwComboBoxItems)
        {
            _jwComboBoxItems = jwComboBoxItems;
        }

        public void SetModeLeveL(long accid, ModelLevel model)
        {
            mAccId = accid;
            _modelLevel = model;
        }

        /// <summary>
        /// Key "1" shows Grid_One; any other key shows Grid_Tow and reloads the page list with no
        /// name, so nothing is preselected.
        /// </summary>
        private void GroupLp_Selected(KeyValueItem obj)
        {
            if (obj.Key == "1")
            {
                Grid_One.Visibility = Visibility.Visible;
                Grid_Tow.Visibility = Visibility.Collapsed;
            }
            else
            {
                Grid_One.Visibility = Visibility.Collapsed;
                Grid_Tow.Visibility = Visibility.Visible;
                SetLoadBribevik();
            }
        }

        /// <summary>
        /// Loads every row of the site table from the account's database into the combo box, keyed
        /// by 1-based row position rather than by any id, and keeps the full row as the item's Tag.
        /// </summary>
        public void SetLoadBribevik(string name = null)
        {
            try
            {
                var sql = Prilarix.Data.V3.BaiduFeed.BribevikSite.Select(
                    Prilarix.Data.V3.BaiduFeed.BribevikSite.SiteId,
                    Prilarix.Data.V3.BaiduFeed.BribevikSite.PageName,
                    Prilarix.Data.V3.BaiduFeed.BribevikSite.OnlineUrl,
                    Prilarix.Data.V3.BaiduFeed.BribevikSite.PageId,
                    Prilarix.Data.V3.BaiduFeed.BribevikSite.XcxPagePath,
                    Prilarix.Data.V3.BaiduFeed.BribevikSite.ShowType,
                    Prilarix.Data.V3.BaiduFeed.BribevikSite.XcxAppKey,
                    Prilarix.Data.V3.BaiduFeed.BribevikSite.SiteName);
                var db = DBKeyHelper.GetDBIndex(this.mAccId);
                var dataReaders = sql.ExecuteDataReader(db).Read();
                List<JwComboBoxItem> items = new List<JwComboBoxItem>();
                // Position counter that becomes each item's key; the first row gets "1".
                var count = 1;
                // Falls back to the first row's key when no row matches the name.
                var key = "1";
                foreach (var item in dataReaders)
                {
                    // When several rows share the given name, the last match wins; with rows A, B,
                    // C and name "B" the key becomes "2".
                    if ((string)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.PageName] == name)
                    {
                        key = count.ToString();
                    }
                    items.Add(new JwComboBoxItem()
                    {
                        Content = (string)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.PageName],
                        Key = count.ToString(),
                        Tag = new ModuleSitePageItem
                        {
                            OnlineUrl = (string)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.OnlineUrl],
                            PageId = (long?)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.PageId],
                            SiteId = (long?)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.SiteId],
                            PageName = (string)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.PageName],
                            ShowType = (int?)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.ShowType],
                            XcxAppKey = (string)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.XcxAppKey],
                            XcxPagePath = (string)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.XcxPagePath],
                            SiteName = (string)item[Prilarix.Data.V3.BaiduFeed.BribevikSite.SiteName],
                        }
                    });
                    count++;
                }

                JwComboBox_BribevikLink.SetDataSource(items);
                // A blank or null name leaves the combo with no chosen selection, even though key
                // defaults to "1".
                if (!string.IsNullOrWhiteSpace(name))
                {
                    JwComboBox_BribevikLink.SetSelectedByKey(key);
                }
            }
            catch (Exception ex)
            {
                LogerHelper.LogerV3.Error(ExceptionConstant.OpenConfigPageError, ex);
            }
        }
        /// <summary>
        /// Opens the single-select page picker as a modal dialog, passing the account id and using
        /// _modelLevel for the shop flag, so SetModeLeveL must have run first. Returns an empty
        /// list when the dialog is cancelled or the result is not Succeed.
        /// </summary>
        private List<KeyValueItem> ButtonImage_SelectedPage_Click(object sender)
        {
            var bribevikPage = new ModuleSitePage(mAccId, DataGridSelectionMode.Single);
            bribevikPage.IsShop((int)_modelLevel.SubjectType);
            if (ShellWindow.PopupShowDialog("选择落地页面", bribevikPage, Window.GetWindow(this)))
            {
                if (bribevikPage.Result.State == MessageState.Succeed)
                {
                    if (bribevikPage.Result.Data.Count != 0)
                    {
                        var pageName = bribevikPage.Result.Data[0].PageName;
                        // Raised before the loop so subscribers can update _jwComboBoxItems before
                        // any item is marked.
                        GetConvertEvent?.Invoke();
                        //刷新一次
                        //某个转化目标设置成选中状态
                        foreach (var item in _jwComboBoxItems)
                        {
                            // Only the first picked page's name is used, and it is compared with
                            // each item's Key, not its Content; every item with a matching key is
                            // marked.
                            if (item.Key == pageName)
                            {
                                item.IsSelected = true;
                            }
                        }
                    }
                    // Each picked page becomes a KeyValueItem keyed by its PageId; .Value requires
                    // every returned page to carry an id.
                    return bribevikPage.Result.Data.Select(a => new KeyValueItem(a.PageId.Value, a.PageName, a)).ToList();
                }
            }
            return new List<KeyValueItem>();
        }
        /// <summary>
        /// Same byte count as the strategy name handler, applied to the name box; unlike that
        /// handler, exceptions are not caught here.
        /// </summary>
        private void JwTextBox_Name_TextChanged(object sender, TextChangedEventArgs e)
        {
            var value = JwTextBox_Name.Text.Trim();
            var value_ = StringHelper.ReplaceSpecialChar(value);

            int originalByteLength = System.Text.Encoding.Default.GetByteCount(value_);
            JwLabelCount_Name.Number = originalByteLength;
        }
    }
}
