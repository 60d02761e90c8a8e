/*
 * A WPF control that collects an ad group's OCPC settings (conversion name or landing page,
 * conversion target, deep conversion, pay mode, bids and monitoring URL) and turns them into an
 * OCPCType. SetOverall loads the conversion-name rows for an account and subject type into
 * JwComboBox_ConvertName. Picking a name or a landing page then fills the conversion-target combo
 * from transform-type codes, and deep-conversion choices come from the JSON list held in the
 * selected name's tag value. The _scodeType set by SetHelpImage and the subject type stored by
 * SetOverall decide which bid groups are visible and which fields ObtainOcpcType fills, so
 * SetOverall must run before ObtainOcpcType. Every handler catches its exceptions and logs them
 * under LogAction.FeedGroup instead of letting them reach the UI.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu.Enum;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using SystemRetStatus = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls.Group
{
    // GroupOcpcPackage is read as the BaiduFeed table instance, as ModuleTargetPackage does.
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// GroupOcpcControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupOcpcControl : UserControl
    {
        /// <summary>
        /// Account whose data is loaded. It is set only by SetOverall and used for the landing-page
        /// dialog, the studio link and the table index in ObtainOcpcType, and it starts at 0.
        /// </summary>
        private long _accountId;
        /// <summary>
        /// Subject type passed to SetOverall, starting at -1 so the first load always runs. When it
        /// is 7, code 90 stays in landing-page targets and ObtainOcpcType validates and sends the
        /// monitoring URL.
        /// </summary>
        private int _TRANSFORM_TYPE_DYNAMIC = -1;
        /// <summary>
        /// Delivery type stored by SetHelpImage. Only the values 1 and 4 change which bid groups
        /// are shown, and other values leave visibility as it was.
        /// </summary>
        private int _scodeType = 1;
        private List<JwComboBoxItem> _convdatasourcer = new List<JwComboBoxItem>();
        private List<JwComboBoxItem> _targetdatasourcer = new List<JwComboBoxItem>();
        private List<JwComboBoxItem> _deeptargetdatasourcer = new List<JwComboBoxItem>();
        /// <summary>
        /// Transform-type codes per landing-page key. Entries are only ever added, so every page
        /// picked so far takes part in the intersection that decides whether deep conversion is
        /// offered.
        /// </summary>
        private Dictionary<string, List<int>> _cacheSource = new Dictionary<string, List<int>>();
        /// <summary>
        /// Raised after each delivery-mode selection, with false for the Key_NULL mode and true for
        /// any other mode.
        /// </summary>
        public Action<bool> ChangeGroupOcpc;
        public GroupOcpcControl()
        {
            this.InitializeComponent();
            // Handlers are wired here once, and calling InitControl again would subscribe each
            // handler a second time.
            this.InitControl();
        }
        public void InitControl()
        {
            this.JwGroupBox_DeliveryMode.Selected += JwGroupBox_DeliveryMode_Selected;
            this.JwComboBox_ConvertName.SelectionChanged += JwComboBox_ConvertName_SelectionChanged;
            this.JwButton_Convert.Click += JwButton_Convert_Click;
            this.JwGroupBox_OptimizeDeepTrans.Selected += JwGroupBox_OptimizeDeepTrans_Selected;
            this.JwGroupBox_opt.Visibility = Visibility.Collapsed;
            this.JwGroupBox_DownLink.Selected += JwGroupBox_DownLink_Selected;
            this.AddItemCustom_JfLink.ItemSelectClickEvent += ItemSelectClickEvent;
            this.JwCheckBox_Plan.Click += JwCheckBox_Plan_Click;
            this.JwCheckBox_Group.Click += JwCheckBox_Group_Click;
            this.JwCheckBox_Idea.Click += JwCheckBox_Idea_Click;
            this.AddItemCustom_JfLink.SelectedEvent += AddItemCustom_JfLink_SelectedEvent;
        }

        /// <summary>
        /// Runs when a landing page is chosen in AddItemCustom_JfLink and rebuilds the conversion
        /// targets from that page's transform types. Only the first item is used, and an empty list
        /// makes FirstOrDefault return null, so the lookup throws and is logged.
        /// </summary>
        private void AddItemCustom_JfLink_SelectedEvent(List<KeyValueItem> obj)
        {
            try
            {
                // The tag must be the ModuleSitePageItem set by ItemSelectClickEvent, and any
                // other tag throws here. ToList gives a separate list, so the Remove below leaves
                // the page item's own codes unchanged.
                List<int> dynamicItems = (obj.FirstOrDefault().Tag as ModuleSitePageItem).TransTypes.ToList();
                // Example: codes [3, 90, 10] become [3, 10] for subject type 5 and stay [3, 90,
                // 10] for subject type 7.
                if (this._TRANSFORM_TYPE_DYNAMIC != 7)
                {
                    dynamicItems.Remove(90);
                }
                if (this._cacheSource == null)
                {
                    this._cacheSource = new Dictionary<string, List<int>>();
                }
                // The first codes cached for a key are kept, so picking the same page again later
                // does not replace them.
                if (!this._cacheSource.ContainsKey(obj.FirstOrDefault().Key))
                {
                    this._cacheSource.Add(obj.FirstOrDefault().Key, dynamicItems);
                }
                this.JwComboBox_ConvertTarget.ClearDataSource();
                this._targetdatasourcer.Clear();
                // Codes whose description lookup is empty are skipped, so only codes known to
                // BaiduFeedEnumManager appear in the combo.
                foreach (int item in dynamicItems.ToArray())
                {
                    JwComboBoxItem jwcomboxItem = new JwComboBoxItem();
                    jwcomboxItem.Tag = new KeyValueItem
                    {
                        Key = item.ToString(),
                        Value = item.ToString()
                    };
                    jwcomboxItem.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TransType, item);
                    jwcomboxItem.Key = item.ToString();
                    if (!string.IsNullOrEmpty(jwcomboxItem.Content?.ToString()))
                    {
                        this._targetdatasourcer.Add(jwcomboxItem);
                    }
                }
                this.JwComboBox_ConvertTarget.SetDataSource(this._targetdatasourcer);
                // The first target is selected automatically, so a target is always chosen
                // whenever at least one code had a description.
                JwComboBoxItem selectcombox = this.JwComboBox_ConvertTarget.ItemsSource.FirstOrDefault();
                if (selectcombox != null)
                {
                    this.JwComboBox_ConvertTarget.SetSelectedByKey(new string[] { selectcombox.Key });
                }
                // The codes are intersected across all cached pages. For example, {3, 10, 25} and
                // {10, 25, 40} leave {10, 25}.
                List<int> commonItems = new List<int>();
                foreach (string key in _cacheSource.Keys)
                {
                    if (commonItems.Count == 0)
                    {
                        commonItems.AddRange(_cacheSource[key]);
                    }
                    else
                    {
                        commonItems = commonItems.Intersect(_cacheSource[key]).ToList();
                    }
                }
                // If any common code is a known deep transform type, the deep-conversion group is
                // shown. This method never hides it, so an earlier visible state remains.
                var codeItem = BaiduFeedEnumManager.GetItemByCode(BaiduFeedEnum.DeepTransType, commonItems.ToArray());
                if (codeItem != null)
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }

        /// <summary>
        /// Adds the creative-id macro to the monitoring URL when checked and removes every
        /// occurrence of it when unchecked. The group and plan handlers below follow the same
        /// pattern with their own macros.
        /// </summary>
        private void JwCheckBox_Idea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var ckValue = this.JwCheckBox_Idea.IsChecked.Value;
                string urlText = this.JwTextBox_MontiorURL.Text;
                if (ckValue)
                {
                    urlText = this.JwTextBox_MontiorURL.Text = urlText + "&IdeaId=__IDEAID__";
                }
                else
                {
                    if (urlText.Contains("&IdeaId=__IDEAID__"))
                    {
                        urlText = this.JwTextBox_MontiorURL.Text = urlText.Replace("&IdeaId=__IDEAID__", string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }
        /// <summary>
        /// Same append-or-remove rule as the creative box, using the ad-group macro. Parameters end
        /// up in the order the boxes were checked.
        /// </summary>
        private void JwCheckBox_Group_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var ckValue = this.JwCheckBox_Group.IsChecked.Value;
                string urlText = this.JwTextBox_MontiorURL.Text;
                if (ckValue)
                {
                    urlText = this.JwTextBox_MontiorURL.Text = urlText + "&adgroupId=__ADGROUPID__";
                }
                else
                {
                    if (urlText.Contains("&adgroupId=__ADGROUPID__"))
                    {
                        urlText = this.JwTextBox_MontiorURL.Text = urlText.Replace("&adgroupId=__ADGROUPID__", string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }

        /// <summary>
        /// Same append-or-remove rule, using the campaign macro.
        /// </summary>
        private void JwCheckBox_Plan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var ckValue = this.JwCheckBox_Plan.IsChecked.Value;
                string urlText = this.JwTextBox_MontiorURL.Text;
                if (ckValue)
                {
                    urlText = this.JwTextBox_MontiorURL.Text = urlText + "&campaignId=__CAMPAIGNID__";
                }
                else
                {
                    if (urlText.Contains("&campaignId=__CAMPAIGNID__"))
                    {
                        urlText = this.JwTextBox_MontiorURL.Text = urlText.Replace("&campaignId=__CAMPAIGNID__", string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }

        /// <summary>
        /// Stores the delivery type and adjusts visibility from the selected pay-mode key. Type 4
        /// hides the target bid in both branches. Type 1 hides the deep-conversion group when the
        /// pay mode is 0 and shows it otherwise.
        /// </summary>
        internal void SetHelpImage(int deliveryType)
        {
            try
            {
                this._scodeType = deliveryType;
                int payMode = this.JwGroupBox_DeliveryMode.GetSelectedKey<int>();
                if (this._scodeType == 4)
                {
                    if (payMode == 0)
                    {
                        this.JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                    }
                }
                else if (this._scodeType == 1)
                {
                    if (payMode == 0)
                    {
                        this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                    }
                }
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }

        /// <summary>
        /// Opens a single-select landing-page dialog filtered by the subject type. It returns the
        /// chosen pages as items carrying the page id, the name and the page object as tag, which
        /// AddItemCustom_JfLink_SelectedEvent reads. A cancelled dialog gives an empty list and an
        /// exception gives null.
        /// </summary>
        private List<KeyValueItem> ItemSelectClickEvent(object obj)
        {
            try
            {
                ModuleSitePage page = new ModuleSitePage(this._accountId, DataGridSelectionMode.Single);
                page.IsShop(this._TRANSFORM_TYPE_DYNAMIC);
                bool? result = ShellWindow.PopupShowDialog("落地页", page, Window.GetWindow(this));
                if (result.Value && page.Result.State == SystemRetStatus.Success)
                {
                    if (page.Result.Data.Count != 0)
                    {
                        string key = page.Result.Data[0].PageName;
                        // Marks as selected any conversion name whose key equals the chosen page's
                        // name.
                        foreach (JwComboBoxItem item in JwComboBox_ConvertName.ItemsSource)
                        {
                            if (item.Key == key)
                            {
                                item.IsSelected = true;
                            }
                        }
                    }
                    return page.Result.Data.Select(d => new KeyValueItem(d.PageId.Value, d.PageName, d)).ToList();
                }
                return new List<KeyValueItem>();
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
                return null;
            }
        }

        /// <summary>
        /// Switches between the two link sources. Key_NULL shows the conversion-name items and
        /// Key_One shows the landing-page picker, while any other key changes nothing.
        /// </summary>
        private void JwGroupBox_DownLink_Selected(KeyValueItem obj)
        {
            var key = obj.Key;
            switch (key) {
                case KeyDefine.Key_NULL:
                    {
                        StackPanel_Items.Visibility = Visibility.Visible;
                        AddItemCustom_JfLink.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_ConvertName.Visibility = Visibility.Visible;
                        return;
                    }
                case KeyDefine.Key_One:
                    {
                        StackPanel_Items.Visibility = Visibility.Collapsed;
                        AddItemCustom_JfLink.Visibility = Visibility.Visible;
                        this.JwGroupBox_ConvertName.Visibility = Visibility.Collapsed;
                        return;
                    }
            }
           
        }

        /// <summary>
        /// Key_NULL hides the deep panel. Any other key shows it, sets the deep-bid group from
        /// _scodeType and fills the deep-target combo.
        /// </summary>
        private void JwGroupBox_OptimizeDeepTrans_Selected(KeyValueItem obj)
        {
            try
            {
                if (obj.EqualsKey(KeyDefine.Key_NULL))
                {
                    this.Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.Panel_DeepOcpc.Visibility = Visibility.Visible;
                    if (this._scodeType == 4)
                    {
                        this.JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
                    }
                    if (this._scodeType == 1)
                    {
                        this.JwGroupBox_DeepBid.Visibility = Visibility.Visible;
                    }
                    // Reads the deep-type JSON from the selected conversion name's tag value. For
                    // example, "[2,5]" yields items for codes 2 and 5 if they have descriptions.
                    // With no name selected, the index throws and the error is logged.
                    string jsonTransTypes = (JwComboBox_ConvertName.GetSelectedItems()[0].Tag as KeyValueItem).Value;
                    this._deeptargetdatasourcer.Clear();
                    foreach (int item in MyJson.Deserialize<List<int>>(jsonTransTypes))
                    {
                        JwComboBoxItem jwcomboxItem = new JwComboBoxItem();
                        jwcomboxItem.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.DeepTransType, item);
                        jwcomboxItem.Key = item.ToString();
                        if (!string.IsNullOrEmpty(jwcomboxItem.Content?.ToString()))
                        {
                            this._deeptargetdatasourcer.Add(jwcomboxItem);
                        }
                    }
                    this.JwComboBox_DeepTarget.SetDataSource(this._deeptargetdatasourcer);
                }
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }

        private void JwButton_Convert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Starts the studio conversion page, whose address is the constant with the
                // account id appended.
                Process.Start(new ProcessStartInfo(QuaveNor.HttpConstants.Page_BaiduStudio_Convert + this._accountId.ToString()));
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }

        /// <summary>
        /// Rebuilds the choices when the conversion name changes. The tag key holds a JSON list of
        /// transform types and the tag value holds a JSON list of deep types, as written by
        /// SetOverall.
        /// </summary>
        private void JwComboBox_ConvertName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                _targetdatasourcer.Clear();
                // Resets the deep-conversion choice before anything else, so the previous name's
                // deep settings are not carried over.
                JwGroupBox_OptimizeDeepTrans.SetSelectedByKey(KeyDefine.Key_NULL);
                var groupItens = JwComboBox_ConvertName.GetSelectedItems();
                if (groupItens == null) return;
                var jw = groupItens[0];
                if (jw == null || jw.Tag == null) return;
                var keyValueItem = jw.Tag as KeyValueItem;
                var deepTransType = MyJson.Deserialize<List<int>>(keyValueItem.Value);
                // With no deep types, both the deep-conversion group and the deep panel are
                // hidden.
                if (deepTransType == null || deepTransType.Count == 0)
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    this.Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                }
                List<int> dynamicItems = MyJson.Deserialize<List<int>>(keyValueItem.Key);
                if (dynamicItems == null || dynamicItems.Count == 0)
                {
                    // An empty transform list clears the target combo and stops here.
                    this.JwComboBox_ConvertTarget.ClearDataSource();
                    return;
                }
                foreach (int item in dynamicItems)
                {
                    JwComboBoxItem jwcomboxItem = new JwComboBoxItem();
                    jwcomboxItem.Tag = new KeyValueItem
                    {
                        Key = item.ToString(),
                        Value = item.ToString()
                    };
                    jwcomboxItem.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TransType, item);
                    jwcomboxItem.Key = item.ToString();
                    if (!string.IsNullOrEmpty(jwcomboxItem.Content?.ToString()))
                    {
                        this._targetdatasourcer.Add(jwcomboxItem);
                    }
                }
                this.JwComboBox_ConvertTarget.SetDataSource(_targetdatasourcer);
                // First throws when no code had a description, and that exception is caught and
                // logged below.
                this.JwComboBox_ConvertTarget.ItemsSource.First().IsSelected = true;
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }

        /// <summary>
        /// Returns true whenever the selected delivery-mode key is anything other than Key_NULL.
        /// </summary>
        internal bool IsFirstDeliveryMode()
        {
            if (!this.JwGroupBox_DeliveryMode.GetSelectedKey<string>().Equals(KeyDefine.Key_NULL))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets visibility and the bid minimum for the chosen delivery mode and then notifies
        /// ChangeGroupOcpc. Both the Key_NULL branch and the type-1 branch reset the minimum to 0.3
        /// and restore the plain label, which undoes an earlier SetJwNumberInput.
        /// </summary>
        private void JwGroupBox_DeliveryMode_Selected(KeyValueItem obj)
        {
            try
            {
                bool flag = true;
                if (obj.EqualsKey(KeyDefine.Key_NULL))
                {
                    flag = false;
                    if (this._scodeType == 4)
                    {
                        this.JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                    }
                    this.JwTextBoxNumberDecimal_BidOpt.MinValue = 0.3m;
                    this.JwTextBlock_BidOpt.Text = "一阶段出价";
                }
                else
                {
                    if (this._scodeType == 1)
                    {
                        this.JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                        this.JwTextBoxNumberDecimal_BidOpt.MinValue = 0.3m;
                        this.JwTextBlock_BidOpt.Text = "一阶段出价";
                    }
                    if (this._scodeType == 4)
                    {
                        this.JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                    }
                }
                this.ChangeGroupOcpc?.Invoke(flag);
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }
        /// <summary>
        /// Raises the bid minimum and shows it in the label with one decimal place. For example, 2
        /// is shown as "2.0". A later delivery-mode change can reset it to 0.3.
        /// </summary>
        internal void SetJwNumberInput(decimal minValue)
        {
            try
            {
                JwTextBoxNumberDecimal_BidOpt.MinValue = minValue;
                JwTextBlock_BidOpt.Text = string.Format("一阶段出价（本单元最低价格：{0:f1}）", minValue);
            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }

        /// <summary>
        /// The conversion-name list is reloaded only when the account or subject type changes.
        /// With the same account and type the cached list is cleared but the combo box keeps its
        /// earlier items. The field starts at -1 so the first call always loads.
        /// </summary>
        internal void SetOverall(long accountId, int TRANSFORM_TYPE_DYNAMIC)
        {
            try
            {
                bool accountChanged = accountId != this._accountId;
                this._accountId = accountId;
                this._convdatasourcer.Clear();
                if (accountChanged || TRANSFORM_TYPE_DYNAMIC != this._TRANSFORM_TYPE_DYNAMIC)
                {
                    this._TRANSFORM_TYPE_DYNAMIC = TRANSFORM_TYPE_DYNAMIC;
                    // Each row's TransTypes goes to the tag key, DeepTransTypes to the tag value,
                    // and TransName to both the content and the key. The selection handlers and
                    // ObtainOcpcType rely on this mapping.
                    foreach (var item in BGroup.GetConvDataSource(this._accountId, (ESubjectType)TRANSFORM_TYPE_DYNAMIC).Read())
                    {
                        JwComboBoxItem jwcomboxItem = new JwComboBoxItem();
                        var deepTransTypesTr = item[GroupOcpcPackage.DeepTransTypes].ToString();
                        jwcomboxItem.Tag = new KeyValueItem
                        {
                            Key = item[GroupOcpcPackage.TransTypes].ToString(),
                            Value = deepTransTypesTr
                        };
                        jwcomboxItem.Content = item[GroupOcpcPackage.TransName].ToString();
                        jwcomboxItem.Key = item[GroupOcpcPackage.TransName].ToString();
                        this._convdatasourcer.Add(jwcomboxItem);
                    }
                    this.JwComboBox_ConvertName.SetDataSource(_convdatasourcer);
                }
              

            }
            catch (Exception ex)
            {
                glog.Error(LogAction.FeedGroup, ex);
            }
        }
        /// <summary>
        /// Parses the bid text, giving 0 when the text is not a number.
        /// </summary>
        internal double ObtainOcpcBid()
        {
            return MyConvert.ToDouble(this.JwTextBoxNumberDecimal_BidOpt.Text, 0);
        }
        /// <summary>
        /// Columns that ObtainOcpcType reads from the conversion table, shared by all instances.
        /// </summary>
        static SqlColumn[] column = { GroupOcpcPackage.AppTransId, GroupOcpcPackage.TransFrom, GroupOcpcPackage.DeepTransTypes };
        /// <summary>
        /// Builds the OCPCType from the form. The message is empty on success and on exception, and
        /// it explains the problem when the method returns null because input is missing.
        /// </summary>
        internal OCPCType ObtainOcpcType(out string message)
        {
            try
            {
                message = "";
                OCPCType oCPCType = new OCPCType();
                // Link key 0 is conversion-name mode, which requires a selected name.
                if (this.JwGroupBox_DownLink.GetSelectedKey<int>() == 0 && string.IsNullOrEmpty(this.JwComboBox_ConvertName.GetSelectedKey()))
                {
                    message = "请选择已添加落地页";
                    return null;
                }
                var items = this.JwComboBox_ConvertName.GetItems();
                var selectedValues = this.JwComboBox_ConvertName.GetSelectedValues();
                WhereBuilder whereBuilder = new WhereBuilder();
                // Only conversion-name mode filters by name. In any other mode no filter is added,
                // and the first row of the account's table is used.
                if (this.JwGroupBox_DownLink.GetSelectedKey<int>() == 0)
                {
                    whereBuilder.And(GroupOcpcPackage.TransName == selectedValues[0]);
                }
                var command = GroupOcpcPackage.Select(column);
                command.WhereBuilder = whereBuilder;
                // The account id picks the table, and a null reader becomes an empty array.
                var reader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(BaiduFeedTypeKey.Account, this._accountId))?.Read() ?? new DataReaderItem[0];
                var item = reader.FirstOrDefault();
                // When no row is found, the method returns null with an empty message.
                if (item.Data == null)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(this.JwComboBox_ConvertTarget.GetSelectedKey()))
                {
                    message = "请选择转化目标";
                    return null;
                }
                if (this.JwGroupBox_DownLink.GetSelectedKey<int>() == 0)
                {
                    // The app conversion id and source are copied only in conversion-name mode.
                    oCPCType.AppTransId = (long?)item[GroupOcpcPackage.AppTransId];
                    oCPCType.TransFrom = (int?)item[GroupOcpcPackage.TransFrom];
                }
                oCPCType.OcpcBid = new double?(MyConvert.ToDouble(this.JwTextBoxNumberDecimal_BidOpt.Text, 0));
                oCPCType.TransType = new int?(this.JwComboBox_ConvertTarget.GetSelectedKey<int>());
                if (this._TRANSFORM_TYPE_DYNAMIC == 7)
                {
                    string monitorURL = this.JwTextBox_MontiorURL.Text.Trim();
                    // Only subject type 7 sends the URL. An empty URL is accepted, and anything
                    // else must start with "http", which also admits "https".
                    if (monitorURL != string.Empty && !monitorURL.StartsWith("http"))
                    {
                        message = "监测链接必须设置http或https开头";
                        return null;
                    }
                    oCPCType.MonitorURL = monitorURL;
                }
                // Delivery key 1 skips stage one and uses pay mode 1, and every other key uses pay
                // mode 2.
                if (this.JwGroupBox_DeliveryMode.GetSelectedKey<int>() == 1)
                {
                    oCPCType.IsSkipStageOne = new bool?(true);
                    oCPCType.PayMode = new int?(1);
                }
                else
                {
                    oCPCType.PayMode = new int?(2);
                }
                // These are the defaults: no deep optimization and a deep bid of 0.4. They stay
                // unless the check below applies.
                oCPCType.OptimizeDeepTrans = new bool?(false);
                oCPCType.DeepOcpcBid = new double?(0.4);
                if (!string.IsNullOrEmpty((string)item[GroupOcpcPackage.DeepTransTypes]))
                {
                    // The first stored deep type is used. For example, "[7,3]" gives 7.
                    List<int> d = MyJson.Deserialize<List<int>>((string)item[GroupOcpcPackage.DeepTransTypes]);
                    if (d != null && d.Count > 0)
                    {
                        oCPCType.DeepTransType = new int?(d[0]);
                    }
                }
                // The deep choices from the form replace the defaults only while the group is
                // visible and its key is "1".
                if (JwGroupBox_OptimizeDeepTrans.Visibility == Visibility.Visible && this.JwGroupBox_OptimizeDeepTrans.GetSelectedKey().ToString().Equals("1"))
                {
                    oCPCType.OptimizeDeepTrans = new bool?(true);
                    oCPCType.DeepTransType = new int?(MyConvert.ToInt(this.JwComboBox_DeepTarget.GetSelectedKey(), 0));
                    oCPCType.DeepOcpcBid = new double?(MyConvert.ToDouble(this.JwTextBoxNumberDecimal_DeepBid.Text, 0));
                }
                return oCPCType;
            }
            catch (Exception ex)
            {
                // The error is logged and null is returned with an empty message, the same result
                // as a missing row.
                glog.Error(LogAction.FeedGroup, ex);
                message = "";
                return null;
            }
        }
    }
}
