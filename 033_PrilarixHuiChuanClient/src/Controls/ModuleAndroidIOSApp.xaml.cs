/*
 * Collects either an Android app or download target (LINK objective) or an iOS app (MOBILE_APPS
 * objective) inside a popup, and returns it as a ModuleAndroidIOSAppItem. SetAccId has to run
 * first: it stores the account, chooses which panels are visible and loads the app list once per
 * instance. The selection handlers fill text boxes from combo item tags and backend lookups,
 * record picks on tempGetApp and raise GetAppIdOrPackageName. GetValue, which ResultFilter also
 * uses, reads the visible controls back and stops at the first missing field with a message.
 * SetValue(data, canChange) loads an existing item into the controls, and UpdateAndroid fills
 * syncedApp from the store list on a pool thread; GetValue prefers syncedApp for the matching app.
 */
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Models;
using System.Linq;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleAndroidIOSApp.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAndroidIOSApp : UserControlPopup, IResultFilter<ModuleAndroidIOSAppItem>
    {
        /// <summary>
        /// 选择App后回调AppId或包名
        /// </summary>
        public System.Action<long?, string> GetAppIdOrPackageName;

        /// <summary>
        /// Android app list, filled once by SetAccId; a non-empty list makes later LINK calls
        /// return early without reloading.
        /// </summary>
        private List<JwComboBoxItem> mAndroidList;
        /// <summary>
        /// iOS app list; only a null check guards it, so even an empty list stops later reloads.
        /// </summary>
        private List<JwComboBoxItem> mIOSList;

        /// <summary>
        /// Filled by UpdateAndroid when the store sync finds the current app. Its appKey starts at
        /// 0, so GetValue's override (appKey &gt; 0 and equal to the chosen app) stays off until a
        /// sync has matched.
        /// </summary>
        ModuleAndroidIOSAppItem syncedApp = new ModuleAndroidIOSAppItem();
        /// <summary>
        /// Working item shared by the handlers. SetValue replaces it with the caller's object, pick
        /// handlers create it lazily and write appLogo/appKey/packageKey, GetValue's iOS branch
        /// reads appLogo from it, and UpdateAndroid matches the store list on its appKey.
        /// </summary>
        ModuleAndroidIOSAppItem tempGetApp;

        /// <summary>
        /// Account used by every backend call in this control; it is 0 until SetAccId runs.
        /// </summary>
        private long mAccountId;
        /// <summary>
        /// Chooses the branch in GetValue and SetValue; SetAccId overwrites it, and any value other
        /// than LINK or MOBILE_APPS makes GetValue fail.
        /// </summary>
        public EObjectiveType objectiveType = EObjectiveType.LINK;

        public ModuleAndroidIOSApp()
        {
            // The handlers are attached after InitializeComponent because the named controls only
            // exist once the XAML is loaded.
            InitializeComponent();
            JwComboBox_AndroidApp.Selected += JwComboBox_AndroidApp_Selected;
            JwComboBox_IOSApp.Selected += JwComboBox_IOSApp_Selected;
            JwGroupBox_AppType.Selected += JwGroupBox_AppType_Selected;
            JwGroupBox_IosAppType.SelectionChanged += JwGroupBox_IosAppType_SelectionChanged;
            JwButton_UpdateAndroid.Click += JwButton_UpdateAndroid_Click;
            JwButton_GetIOSAPP.Click += JwButton_GetIOSAPP_Click;
            JwComboBox_AndroidAppChanel.SelectionChanged += JwComboBox_AndroidAppChanel_SelectionChanged;
            JwButton_AppLogoSelect.Click += JwButton_AppLogoSelect_Click;
            JwTextBox_InputAndroidAppDownUrl.LostFocus += JwTextBox_InputAndroidAppDownUrl_LostFocus;
            // Seeds the link module with one empty "网页链接" entry of LinkType 0, so GetValue and the
            // channel handler have a link dictionary to read before any channel is chosen.
            ModuleObjectLink.SetValue(new ModuleObjectLinkItem() { LinkType = 0, Value = new List<KeyValueItem>() { new KeyValueItem() { Key = "网页链接", Value = "", Tag = "" } } });

        }

        /// <summary>
        /// Every mode change blanks all five iOS fields first, so values typed or looked up in one
        /// mode never carry into the other.
        /// </summary>
        private void JwGroupBox_IosAppType_SelectionChanged(object arg1, System.Windows.Controls.SelectionChangedEventArgs arg2)
        {
            try
            {
                int tMode = JwGroupBox_IosAppType.GetSelectedKey<int>();
                JwTextBox_IOSAppID.Text = "";
                JwTextBox_IOSAppDetailURL.Text = "";
                JwTextBox_IOSAppDownURL.Text = "";
                JwTextBox_IOSAppName.Text = "";
                JwComboBox_IOSApp.Text = "";
                // Mode 0 shows the App ID entry and mode 1 shows the app combo with its selection
                // cleared; any other key leaves visibility as it was.
                switch (tMode)
                {
                    case 0:
                        JwGroupBox_APPID.Visibility = Visibility.Visible;
                        JwGroupBox_IOSApp.Visibility = Visibility.Collapsed;
                        break;
                    case 1:
                        JwGroupBox_APPID.Visibility = Visibility.Collapsed;
                        JwGroupBox_IOSApp.Visibility = Visibility.Visible;
                        JwComboBox_IOSApp.SetSelectedNone();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("ModuleAndroidIOSApp JwGroupBox_IosAppType_SelectionChanged", ex);
            }
        }

        private void JwButton_UpdateAndroid_Click(object arg1, RoutedEventArgs arg2)
        {
            // Puts the button into its busy state; UpdateAndroid restores it on the UI thread on
            // both its paths.
            JwButton_UpdateAndroid.IsLoading = true;
            JwButton_UpdateAndroid.Content = "刷新中...";
            // The store list request runs on a pool thread so the UI stays responsive;
            // UpdateAndroid marshals its UI writes back through InvokeHelper.
            ThreadPoolHelper.Work(UpdateAndroid);
        }

        /// <summary>
        /// Looks up an iOS app by the typed ID. An empty ID or a null lookup result returns
        /// silently and leaves the earlier name and URLs in place.
        /// </summary>
        private void JwButton_GetIOSAPP_Click(object arg1, RoutedEventArgs arg2)
        {
            try
            {
                string tAppId = JwTextBox_IOSAppID.Text;
                if (string.IsNullOrEmpty(tAppId))
                {
                    return;
                }
                QuaveNor.Feed.Lanmenia.Model.IosAppInfo tAppInfo = Bll.BPlan.GetIosApp(mAccountId, Prilarix.Common.MyConvert.ToLong(tAppId));
                if (tAppInfo == null)
                {
                    return;
                }
                // The callback is raised before the text boxes are filled and gets the typed ID
                // plus the looked-up app name.
                this.GetAppIdOrPackageName?.Invoke(Prilarix.Common.MyConvert.ToNullableLong(tAppId), tAppInfo.AppName);

                JwTextBox_IOSAppName.Text = tAppInfo.AppName;
                JwTextBox_IOSAppDownURL.Text = tAppInfo.IosDownloadUrl;
                JwTextBox_IOSAppDetailURL.Text = tAppInfo.PpIosDetailUrl;
                if (tempGetApp == null)
                {
                    tempGetApp = new ModuleAndroidIOSAppItem();
                }
                // The icon is kept only on tempGetApp; GetValue's iOS branch copies it from there
                // into appLogo.
                tempGetApp.appLogo = tAppInfo.AppIcon;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("ModuleAndroidIOSApp JwButton_GetIOSAPP_Click", ex);
            }
        }

        /// <summary>
        /// When the user leaves the download URL box, the URL is fuzzy-matched against the
        /// account's Android apps so the user can switch to the app form instead.
        /// </summary>
        private void JwTextBox_InputAndroidAppDownUrl_LostFocus(object arg1, RoutedEventArgs arg2)
        {
            string tReferenceUrl = JwTextBox_InputAndroidAppDownUrl.Text.Trim();
            if (!string.IsNullOrEmpty(tReferenceUrl))
            {
                tAppId = Bll.BIdea.FuzzyMatchAppByUrl(mAccountId, tReferenceUrl);
            }

            // tAppId starts at 0, so the prompt appears only after a lookup has returned a
            // positive id; any answer other than No accepts the match.
            if (tAppId > 0 && Prilarix.Control.JwMessageBox.Show("链接已匹配App，是否按照匹配后的App来处理？(点击是，会按照App展示，点击否，还是按照链接展示)", "提示", JwMessageBoxButton.YesNo, JwMessageBoxImage.Question) != MessageBoxResult.No)
            {
                // Selecting by key is meant to run the Android selection handler, which loads
                // channels and details for the matched app.
                JwComboBox_AndroidApp.SetSelectedByKey(new string[] { tAppId.ToString() });
                //匹配后 行走到App分支逻辑
                JwGroupBox_AppType.SelectedIndex = 0;

                //匹配后,更改App的时候清空链接的内容
                JwTextBox_InputAndroidAppDownUrl.Text = "";
            }
        }

        /// <summary>
        /// Last result of FuzzyMatchAppByUrl, read by the LostFocus handler.
        /// </summary>
        private long tAppId = 0;
        /// <summary>
        /// 设置accId
        /// </summary>
        public void SetAccId(long accId, EObjectiveType eObjectiveType)
        {
            try
            {
                // The objective is stored before the early returns below, so a repeat call always
                // updates objectiveType and mAccountId even when the list load is skipped.
                this.objectiveType = eObjectiveType;
                mAccountId = accId;
                if (eObjectiveType == EObjectiveType.LINK)
                {
                    JwGroupBox_AppType.ItemsText = "选择投放链接";
                    StackPanel_SelectedAndroidApp.Visibility = Visibility.Visible;
                    StackPanel_IOSApp.Visibility = Visibility.Collapsed;
                    StackPanel_AndroidApp.Visibility = Visibility.Visible;
                    StackPanel_selectAndroidLink.Visibility = Visibility.Visible;
                    // On a repeat call with a cached list this return also skips
                    // ModuleObjectLink.SetAccountId, which only runs on the first load.
                    if (mAndroidList != null && mAndroidList.Count > 0)
                    {
                        return;
                    }
                    mAndroidList = new List<JwComboBoxItem>();
                    var list = Bll.BIdea.GetAndroid(accId, "");
                    foreach (var item in list)
                    {
                        // Item tags are passed through unchanged; the Android selection handler
                        // expects them to be ModuleAndroidIOSAppItem.
                        mAndroidList.Add(new JwComboBoxItem() { Key = item.Key, Value = item.Value, Tag = item.Tag, ImageWidth = 40, ImageHeight = 40 });
                    }
                    JwComboBox_AndroidApp.ItemsSource = mAndroidList;

                    //初始化选择Web
                    this.ModuleObjectLink.SetAccountId(this.mAccountId);
                }
                else if (eObjectiveType == EObjectiveType.MOBILE_APPS)
                {
                    JwGroupBox_AppType.ItemsText = "选择App";
                    StackPanel_AndroidApp.Visibility = Visibility.Collapsed;
                    StackPanel_IOSApp.Visibility = Visibility.Visible;
                    if (mIOSList != null)
                    {
                        return;
                    }
                    mIOSList = new List<JwComboBoxItem>();
                    var IOSAppList = Bll.BIdea.GetIOSApp(accId);
                    foreach (var item in IOSAppList)
                    {
                        // The tag is kept as a List<string>; JwComboBox_IOSApp_Selected needs
                        // exactly three entries: logo, download URL and detail URL.
                        List<string> IOSAppListTag = item.Tag as List<string>;
                        mIOSList.Add(new JwComboBoxItem() { Key = item.Key, Value = item.Value, Tag = IOSAppListTag, ImageWidth = 40, ImageHeight = 40 });
                    }
                    JwComboBox_IOSApp.ItemsSource = mIOSList;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("ModuleAndroidIOSApp SetAccId", ex);
            }
        }

        /// <summary>
        /// 图片选择
        /// </summary>
        private void JwButton_AppLogoSelect_Click(object sender, RoutedEventArgs e)
        {
            // Opens a 600×500 selector that asks for 200×200 images from the current account. If
            // the dialog is cancelled or returns nothing, the previous logo stays.
            ModuleImageSelector tImageSelector = new ModuleImageSelector() { Width = 600, Height = 500 };
            tImageSelector.SetAccounts(new List<long>() { mAccountId }, new List<QuaveNor.Thumbnail.Size>() { new QuaveNor.Thumbnail.Size() { Width = 200, Height = 200 } });
            if (!ShellWindow.PopupShowDialog("选择App图片", tImageSelector, Window.GetWindow(this)))
            {
                return;
            }

            List<ImageSelectorItem> list = tImageSelector.Result.Data;
            if (list == null || list.Count == 0)
            {
                return;
            }
            // Only the first chosen image is used. GetValue's manual branch later reads this
            // DataContext to upload or reuse the logo.
            Image_InputAndroidApp_appLogo.DataContext = list[0];

        }

        private void JwComboBox_AndroidApp_Selected(JwComboBoxItem arg1)
        {
            try
            {
                if (arg1 == null)
                {
                    return;
                }
                // The item key is the Android app id, and it is used for the channel query.
                long tAndroidAppId = MyConvert.ToLong(arg1.Key);
                string tPackageName = null;
                
                if (arg1.Tag != null)
                {
                    // The tag is cast with as, so a tag of another type gives null here and the
                    // handler ends in the catch block.
                    tPackageName = (arg1.Tag as ModuleAndroidIOSAppItem).packageName;
                }


                JwTextBox_AndroidAppName.Text = arg1.Value;

                //获取下载渠道
                List<KeyValueItem> list = Bll.BIdea.GetAndroidChannel(mAccountId, tAndroidAppId);
                List<JwComboBoxItem> androidAppChannel = new List<JwComboBoxItem>();
                foreach (var item in list)
                {
                    // Channel tags are copied unchanged. Later code reads them as three strings:
                    // [0] the default link tag, [1] the download URL, [2] a millisecond timestamp.
                    androidAppChannel.Add(new JwComboBoxItem() { Key = item.Key, Value = item.Value, Tag = item.Tag });
                }
                JwComboBox_AndroidAppChanel.ItemsSource = androidAppChannel;
                //选择第一个渠道
                if (androidAppChannel.Count > 0)
                {
                    // Selecting the first channel gives the block below a SelectedItem to read the
                    // channel tag from.
                    JwComboBox_AndroidAppChanel.SelectedIndex = 0;
                }

                //触发安卓App下拉
                if (JwComboBox_AndroidApp.SelectedItem != null)
                {
                    // This expects at least one channel; with none, item is null and the handler
                    // ends in the catch block before the callback is raised.
                    JwComboBoxItem item = JwComboBox_AndroidAppChanel.SelectedItem as JwComboBoxItem;
                    List<string> tag = (List<string>)item.Tag;
                    ModuleAndroidIOSAppItem ComboBoxAndroidApp = arg1.Tag as ModuleAndroidIOSAppItem;
                    //获取App信息,默认选择
                    JwTextBox_InputAndroidApp_Version.Text = ComboBoxAndroidApp.versionName == null ? "" : ComboBoxAndroidApp.versionName;
                    JwTextBox_InputAndroidApp_Developer.Text = ComboBoxAndroidApp.developer == null ? "" : ComboBoxAndroidApp.developer;
                    JwTextBox_InputAndroidApp_Permission.Text = ComboBoxAndroidApp.permission == null ? "" : ComboBoxAndroidApp.permission;
                    JwTextBox_InputAndroidApp_Privacy.Text = ComboBoxAndroidApp.privacy == null ? "" : ComboBoxAndroidApp.privacy;
                    //日期，统一换算为秒
                    long millSecond = MyConvert.ToLong(tag[2]) / 1000;
                    JwDatePicker_InputAndroidApp_UpdateTime.SelectedDate = this.ParseUpdateTime(millSecond.ToString());
                    // The date is locked because it comes from the channel data, not from user
                    // input.
                    JwDatePicker_InputAndroidApp_UpdateTime.IsEnabled = false;
                    // tempGetApp is created on the first pick. Every pick stores its appKey on
                    // this object; the packageKey is kept, as SetValue selects the saved channel by it.
                    if (tempGetApp == null)
                    {
                        tempGetApp = new ModuleAndroidIOSAppItem();
                        tempGetApp.packageKey = MyConvert.ToLong(item.Key);
                    }
                    tempGetApp.appKey = tAndroidAppId;
                }

                // Android picks send only the package name; the id argument is null.
                this.GetAppIdOrPackageName?.Invoke(null, tPackageName);
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("ModuleAndroidIOSApp JwComboBox_AndroidApp_Selected", ex);
            }
        }

        private void JwComboBox_IOSApp_Selected(JwComboBoxItem arg1)
        {
            try
            {
                if (arg1 == null)
                {
                    return;
                }
                // Created before the tag check, so even a pick with a malformed tag leaves a
                // non-null tempGetApp.
                if (tempGetApp == null)
                {
                    tempGetApp = new ModuleAndroidIOSAppItem();
                }
                JwTextBox_IOSAppName.Text = arg1.Value;
                List<string> tag = arg1.Tag as List<string>;
                // If the tag does not have exactly three entries, only the name is filled and the
                // callback is not raised.
                if (tag == null || tag.Count != 3)
                {
                    return;
                }
                tempGetApp.appLogo = tag[0];
                JwTextBox_IOSAppDownURL.Text = tag[1];
                JwTextBox_IOSAppDetailURL.Text = tag[2];
                // iOS combo picks send the parsed app id with a null name, unlike the ID lookup,
                // which sends both.
                this.GetAppIdOrPackageName?.Invoke(Prilarix.Common.MyConvert.ToLong(arg1.Key), null);
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("ModuleAndroidIOSApp JwComboBox_IOSApp_Selected", ex);
            }
        }

        /// <summary>
        /// 类型切换事件处理
        /// </summary>
        private void JwGroupBox_AppType_Selected(KeyValueItem item)
        {
            // Only the "网页链接" key shows the link panel; every other key shows the app panels.
            if (item.Key == "网页链接")
            {
                StackPanel_SelectedAndroidApp.Visibility = Visibility.Collapsed;
                StackPanel_SelectedAndroidLink.Visibility = Visibility.Visible;
                StackPanel_selectAndroidLink.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_SelectedAndroidApp.Visibility = Visibility.Visible;
                StackPanel_SelectedAndroidLink.Visibility = Visibility.Collapsed;
                StackPanel_selectAndroidLink.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Link-module selection: tag[1] becomes the module Tag, which GetValue reads as
        /// downloadUrl. Unless the module is in site-page mode (LinkType 1), the link is then reset
        /// to one empty web entry tagged with tag[0].
        /// </summary>
        private void ModuleObjectLink_Selected(JwComboBoxItem arg1)
        {
            List<string> tag = arg1.Tag as List<string>;
            if (tag == null || tag.Count != 3)
            {
                return;
            }
            

            // Here the Tag is set before the site-page check, so the download URL updates even in
            // LinkType 1 mode; the channel handler below checks first.
            this.ModuleObjectLink.Tag = tag[1];
            var objectLinkValue = this.ModuleObjectLink.GetValue();
            if (objectLinkValue.State == MyResult.EnumState.SUCCESS && objectLinkValue.Data.LinkType == 1)
            {
                //如果是JF步骤切换链接的页面的时候，对于页面的列表不用重置
                return;
            }
            this.ModuleObjectLink.ClearItems();
            this.ModuleObjectLink.SetValue(new ModuleObjectLinkItem() { LinkType = 0, Value = new List<KeyValueItem>() { new KeyValueItem() { Key = "网页链接", Value = "", Tag = tag[0] } } });

        }

        /// <summary>
        /// Channel changes follow the same pattern as ModuleObjectLink_Selected. In site-page mode
        /// nothing changes, including the module Tag.
        /// </summary>
        private void JwComboBox_AndroidAppChanel_SelectionChanged(object arg1, SelectionChangedEventArgs arg2)
        {
            JwComboBoxItem tAndroidAppChannel = (arg1 as JwComboBox).SelectedItem as JwComboBoxItem;
            if (tAndroidAppChannel == null)
            {
                return;
            }
            List<string> tag = tAndroidAppChannel.Tag as List<string>;
            if (tag == null || tag.Count != 3)
            {
                return;
            }

            var objectLinkValue = this.ModuleObjectLink.GetValue();
            if (objectLinkValue.State == MyResult.EnumState.SUCCESS && objectLinkValue.Data.LinkType == 1)
            {
                //如果是JF步骤切换链接的页面的时候，对于页面的列表不用重置
                return;
            }
            // tag[1] is the channel's download URL; GetValue copies the module Tag into
            // item.downloadUrl.
            this.ModuleObjectLink.Tag = tag[1];

            //避免切换App的时候，清空Web的数据
            List<string> objectLink = null;
            objectLinkValue.Data.LinkDic.TryGetValue("网页链接", out objectLink);
            // The link is reset only when no web URL has been entered, so a typed URL survives
            // switching apps or channels.
            if (objectLink == null || objectLink[0] == "")
            {
                this.ModuleObjectLink.ClearItems();
            
                this.ModuleObjectLink.SetValue(new ModuleObjectLinkItem() { LinkType = 0, Value = new List<KeyValueItem>() { new KeyValueItem() { Key = "网页链接", Value = "", Tag = tag[0] } } });
            }

        }

        #region api

        /// <summary>
        /// GetValue builds every return value through this instance's Fail and Success.
        /// </summary>
        public Result<ModuleAndroidIOSAppItem> Result { get; private set; } = new Result<ModuleAndroidIOSAppItem>();

        public override IResult ResultFilter()
        {
            // Popup validation goes through the same checks as direct GetValue callers.
            return this.GetValue();
        }

        public Result<ModuleAndroidIOSAppItem> GetValue()
        {
            ModuleAndroidIOSAppItem item = new ModuleAndroidIOSAppItem();
            if (objectiveType == EObjectiveType.LINK)
            {
                // The web link is read only while its group box is visible; otherwise targeturl
                // and siteId stay unset.
                if (JwGroupBox_Link.Visibility == Visibility.Visible)
                {
                    //web连接逻辑
                    var tObjectLink = ModuleObjectLink.GetValue();
                    if (tObjectLink.State != MyResult.EnumState.SUCCESS)
                    {
                        return Result.Fail("链接设置有误");
                    }

                    // LinkType 0 takes the first URL of the first LinkDic entry and requires an
                    // http(s) prefix. Any other type takes the first site entry, whose Tag must be
                    // a ModuleSitePageItem that supplies siteId and the public URL.
                    if (tObjectLink.Data.LinkType == 0)
                    {
                        if (!StringHelper.IsHttpHeader(tObjectLink.Data.LinkDic?.First().Value[0]))
                        {
                            return Result.Fail("请输入有效的链接地址，以“http(s)://”开头");
                        }

                        item.targeturl = tObjectLink.Data.LinkDic?.First().Value[0];
                    }
                    else
                    {
                        var siteInfoHolder = tObjectLink.Data.JfSiteDic?.First().Value[0];
                        ModuleSitePageItem tObjectLink_JfPageInfo = siteInfoHolder.Tag as ModuleSitePageItem;
                        if (tObjectLink_JfPageInfo == null)
                        {
                            return Result.Fail("请添加对应的落地地址后再提交保存");
                        }
                        item.siteId = tObjectLink_JfPageInfo.Id;
                        item.targeturl = tObjectLink_JfPageInfo.PublicUrl;
                    }
                }

                // The download URL is taken from the Tag set by the channel handlers. The app
                // branch keeps it unless it is null, and the manual branch always overwrites it.
                item.downloadUrl = ModuleObjectLink.Tag?.ToString();

                // Key "1" selects the app branch; any other key falls through to the manual
                // download entry branch.
                if (JwGroupBox_AppType.GetSelectedKey().ToString() == "1")
                {
                    //App分支逻辑
                    JwComboBoxItem app = JwComboBox_AndroidApp.SelectedItem as JwComboBoxItem;
                    if (app == null)
                    {
                        return Result.Fail("请先选择App");
                    }
                    JwComboBoxItem channel = JwComboBox_AndroidAppChanel.SelectedItem as JwComboBoxItem;
                    if (channel == null)
                    {
                        return Result.Fail("没有相应的渠道");
                    }
                    // The fields are checked in this order and the first empty one produces the
                    // failure, so a form with several gaps reports only the version first.
                    item.versionName = JwTextBox_InputAndroidApp_Version.Text.Trim();
                    if (string.IsNullOrEmpty(item.versionName))
                    {
                        return Result.Fail("请输入版本号");
                    }
                    item.developer = JwTextBox_InputAndroidApp_Developer.Text.Trim();
                    if (string.IsNullOrEmpty(item.developer))
                    {
                        return Result.Fail("请输入开发者");
                    }
                    item.permission = JwTextBox_InputAndroidApp_Permission.Text.Trim();
                    if (string.IsNullOrEmpty(item.permission))
                    {
                        return Result.Fail("请输入权限");
                    }
                    item.privacy = JwTextBox_InputAndroidApp_Privacy.Text.Trim();
                    if (string.IsNullOrEmpty(item.privacy))
                    {
                        return Result.Fail("请输入隐私");
                    }
                    // The date is formatted as eight digits, which is the form ParseUpdateTime
                    // reads back in SetValue.
                    item.updateTime = JwDatePicker_InputAndroidApp_UpdateTime.SelectedDate.ToString("yyyyMMdd");
                    if (string.IsNullOrEmpty(item.updateTime))
                    {
                        return Result.Fail("请输入开发日期");
                    }
                    ModuleAndroidIOSAppItem tId = app.Tag as ModuleAndroidIOSAppItem;
                    item.appKey = MyConvert.ToLong(app.Key);
                    item.packageKey = MyConvert.ToLong(channel.Key);

                    item.appName = StringHelper.ReplaceSpecialChar(JwTextBox_AndroidAppName.Text);
                    // tId comes from the app tag cast with as, and packageName is read from it
                    // with no null check.
                    item.packageName = tId.packageName;

                    if (string.IsNullOrEmpty(item.appName))
                    {
                        return Result.Fail("请输入APP名称");
                    }

                    item.appLogo = tId?.appLogo;
                    if (item.downloadUrl == null)
                    {
                        // Fallback when no channel handler set the Tag: the channel tag's second
                        // entry, its download URL.
                        item.downloadUrl = (channel.Tag as List<string>)?[1];
                    }

                    //重新赋值,下载安卓App的app数据
                    if (syncedApp.appKey>0 && syncedApp.appKey == item.appKey)
                    {
                        item.appName = syncedApp.appName;
                        item.appKey = syncedApp.appKey;
                        item.packageKey = syncedApp.packageKey;
                        item.downloadUrl = syncedApp.downloadUrl;
                        item.packageName = syncedApp.packageName;
                        item.appLogo = syncedApp.appLogo;
                    }

                    return Result.Success(item);
                }
                else
                {
                    // The manual branch takes every value from its own text boxes, separate from
                    // the app branch's controls.
                    item.downloadUrl = JwTextBox_InputAndroidAppDownUrl.Text.Trim();
                    if (!StringHelper.IsHttpHeader(item.downloadUrl))
                    {
                        return Result.Fail("请输入有效的下载地址，以“http(s)://”开头");
                    }

                    item.appName = JwTextBox_InputAndroidAppName.Text.Trim();
                    if (string.IsNullOrEmpty(item.appName))
                    {
                        return Result.Fail("请输入APP名称");
                    }

                    item.packageName = JwTextBox_InputAndroidPackageName.Text.Trim();
                    if (string.IsNullOrEmpty(item.packageName))
                    {
                        return Result.Fail("请输入包名");
                    }
                    item.versionName = JwTextBox_InputAndroidApp_version.Text.Trim();
                    if (string.IsNullOrEmpty(item.versionName))
                    {
                        return Result.Fail("请输入版本号");
                    }
                    item.developer = JwTextBox_InputAndroidApp_developer.Text.Trim();
                    if (string.IsNullOrEmpty(item.developer))
                    {
                        return Result.Fail("请输入开发者");
                    }
                    item.permission = JwTextBox_InputAndroidApp_permission.Text.Trim();
                    if (string.IsNullOrEmpty(item.permission))
                    {
                        return Result.Fail("请输入权限");
                    }
                    item.privacy = JwTextBox_InputAndroidApp_privacy.Text.Trim();
                    if (string.IsNullOrEmpty(item.privacy))
                    {
                        return Result.Fail("请输入隐私");
                    }
                    item.updateTime = JwDatePicker_InputAndroidApp_updateTime.SelectedDate.ToString("yyyyMMdd");
                    if (string.IsNullOrEmpty(item.updateTime))
                    {
                        return Result.Fail("请输入开发日期");
                    }

                    var tImageSelectorItem = Image_InputAndroidApp_appLogo.DataContext as ImageSelectorItem;
                    // Logo order: an existing local file is uploaded and its returned URL used;
                    // otherwise a known ImageUrl is reused; otherwise the call fails. The upload
                    // runs inside GetValue, so each successful call on a local file uploads again.
                    if (tImageSelectorItem != null && File.Exists(tImageSelectorItem.Image))
                    {
                        var tUploadRet = QuaveNor.Feed.Lanmenia.Material.UploadImage(mAccountId, tImageSelectorItem.Image, null);
                        if (tUploadRet.Status != QuaveNor.EStatus.SUCCESS)
                        {
                            return Result.Fail("创意-App图片上传失败，请检查图片格式及大小");
                        }
                        item.appLogo = tUploadRet.Data.FileUrl;
                    }
                    else if (tImageSelectorItem?.ImageUrl != null)
                    {
                        item.appLogo = tImageSelectorItem?.ImageUrl;
                    }
                    else
                    {
                        return Result.Fail("请选择一张图片");
                    }
                    return Result.Success(item);
                }
            }
            else if (objectiveType == EObjectiveType.MOBILE_APPS)
            {
                //IOS分支逻辑
                if (JwGroupBox_IosAppType.GetSelectedKey<int>() == 0)
                {
                    // In ID mode the name must already be filled, which the ID lookup, a combo
                    // pick or SetValue does.
                    string tAppName = JwTextBox_IOSAppName.Text;
                    if (string.IsNullOrEmpty(tAppName))
                    {
                        return Result.Fail("请先选择App");
                    }
                    item.appKey = MyConvert.ToLong(JwTextBox_IOSAppID.Text);

                }
                else
                {
                    var tAppItem = JwComboBox_IOSApp.SelectedItem as JwComboBoxItem;
                    if (tAppItem == null)
                    {
                        return Result.Fail("请先选择App");
                    }
                    item.appKey = MyConvert.ToLong(tAppItem.Key);
                }

                item.appName = StringHelper.ReplaceSpecialChar(JwTextBox_IOSAppName.Text);
                item.downloadUrl = JwTextBox_IOSAppDownURL.Text;
                item.schemeUrl = JwTextBox_IOSAppDetailURL.Text;
                // The logo can only come from tempGetApp, so an iOS item entered without a lookup
                // or pick has a null appLogo.
                item.appLogo = tempGetApp?.appLogo;
                if (string.IsNullOrEmpty(item.appName))
                {
                    return Result.Fail("请输入APP名称");
                }
                return Result.Success(item);
            }
            else
            {
                //无App无链接情况
                return Result.Fail("请选择App或者填写链接");
            }
        }


        public void SetValue(ModuleAndroidIOSAppItem data)
        {
        }

        /// <summary>
        /// 参数 bool canChange 是否可以修改样式
        /// </summary>
        public void SetValue(ModuleAndroidIOSAppItem data, bool canChange)
        {
            if (data == null)
            {
                return;
            }
            tempGetApp = data;

            JwGroupBox_AppType.IsEnabled = canChange;
            if (objectiveType == EObjectiveType.LINK)
            {
                // The link entry defaults to the saved targeturl. When a siteId is present, the
                // first page of that site replaces it and the module switches to LinkType 1.
                KeyValueItem tObjectLink = new KeyValueItem() { Key = "网页链接", Value = "", Tag = tempGetApp.targeturl };

                //链接
                if (tempGetApp.siteId > 0)
                {
                    var tList = DataHelper.GetSitePages(this.mAccountId, tempGetApp.siteId);
                    if (tList.Count > 0)
                    {
                        tObjectLink.Tag = tList[0];
                    }
                }
                this.ModuleObjectLink.ClearItems();
                this.ModuleObjectLink.SetValue(new ModuleObjectLinkItem() { LinkType = tempGetApp.siteId > 0 ? 1 : 0, Value = new List<KeyValueItem>() { tObjectLink } });


                // A packageKey of 0 or less means the item was entered manually, so the manual
                // form is selected and filled.
                if (data.packageKey <= 0)
                {
                    JwGroupBox_AppType.SetSelectedByKey(new string[] { "网页链接" });
                    JwTextBox_InputAndroidAppDownUrl.Text = tempGetApp.downloadUrl;
                    JwTextBox_InputAndroidPackageName.Text = tempGetApp.packageName;
                    JwTextBox_InputAndroidPackageName.IsEnabled = canChange;
                    JwTextBox_InputAndroidAppName.Text = tempGetApp.appName;
                    JwTextBox_InputAndroidApp_version.Text = tempGetApp.versionName;
                    JwTextBox_InputAndroidApp_developer.Text = tempGetApp.developer;
                    JwTextBox_InputAndroidApp_permission.Text = tempGetApp.permission;
                    JwTextBox_InputAndroidApp_privacy.Text = tempGetApp.privacy;
                    var datetime = ParseUpdateTime(tempGetApp.updateTime);
                    JwDatePicker_InputAndroidApp_updateTime.SelectedDate = datetime;
                    // The logo is resolved to a local file where the backend knows one, with the
                    // URL kept as a fallback; this matches the order GetValue uses.
                    var fi = Bll.BIdea.GetImageFileItem(mAccountId, tempGetApp.appLogo);
                    Image_InputAndroidApp_appLogo.DataContext = new ImageSelectorItem() { Image = fi?.FileFullFile, ImageUrl = tempGetApp.appLogo };
                }
                else
                {
                    // Selecting by key marks the item; the loop then counts the items before the
                    // first marked one and assigns that position as SelectedIndex.
                    JwComboBox_AndroidApp.SetSelectedByKey(new string[] { tempGetApp.appKey.ToString() });
                    int Item_AndroidApp = 0;
                    foreach (JwComboBoxItem comboBoxItem in JwComboBox_AndroidApp.ItemsSource)
                    {
                        if (comboBoxItem.IsSelected)
                        {
                            break;
                        }
                        Item_AndroidApp++;
                    }
                    JwComboBox_AndroidApp.SelectedIndex = Item_AndroidApp;
                    JwComboBox_AndroidApp.IsEnabled = canChange;

                    // The channel is chosen by the saved packageKey from the channel list loaded
                    // for the selected app.
                    JwComboBox_AndroidAppChanel.SetSelectedByKey(new string[] { tempGetApp.packageKey.ToString() });
                    JwTextBox_AndroidAppName.Text = tempGetApp.appName;
                    JwTextBox_AndroidAppName.IsEnabled = false;

                    JwTextBox_InputAndroidApp_Version.Text = tempGetApp.versionName;
                    JwTextBox_InputAndroidApp_Version.IsEnabled = false;
                    JwTextBox_InputAndroidApp_Developer.Text = tempGetApp.developer;
                    JwTextBox_InputAndroidApp_Developer.IsEnabled = false;
                    JwTextBox_InputAndroidApp_Permission.Text = tempGetApp.permission;
                    JwTextBox_InputAndroidApp_Permission.IsEnabled = false;
                    JwTextBox_InputAndroidApp_Privacy.Text = tempGetApp.privacy;
                    JwTextBox_InputAndroidApp_Privacy.IsEnabled = false;
                    // A null updateTime gives the current time, the same result ParseUpdateTime
                    // returns for an empty string.
                    var datetime = tempGetApp.updateTime == null ? DateTime.Now : ParseUpdateTime(tempGetApp.updateTime);
                    JwDatePicker_InputAndroidApp_UpdateTime.SelectedDate = datetime;

                    // The manual fields are filled as well, so switching the type selector to
                    // manual entry shows the same values.
                    JwTextBox_InputAndroidAppDownUrl.Text = tempGetApp.downloadUrl;
                    JwTextBox_InputAndroidPackageName.Text = tempGetApp.packageName;
                    JwTextBox_InputAndroidPackageName.IsEnabled = canChange;
                    JwTextBox_InputAndroidAppName.Text = tempGetApp.appName;
                    JwTextBox_InputAndroidApp_version.Text = tempGetApp.versionName;
                    JwTextBox_InputAndroidApp_developer.Text = tempGetApp.developer;
                    JwTextBox_InputAndroidApp_permission.Text = tempGetApp.permission;
                    JwTextBox_InputAndroidApp_privacy.Text = tempGetApp.privacy;
                    JwDatePicker_InputAndroidApp_updateTime.SelectedDate = datetime;
                }
            }
            else if (objectiveType == EObjectiveType.MOBILE_APPS)
            {
                JwGroupBox_IosAppType.IsEnabled = canChange;
                JwComboBox_IOSApp.IsEnabled = canChange;
                // ID mode is set before the fields are written, so the clearing done by the
                // mode-change handler does not wipe the values below.
                JwGroupBox_IosAppType.SetSelectedByKey<int>(0);
                // An appKey of 0 leaves both the combo and the ID box unset.
                if (tempGetApp.appKey != 0)
                {
                    JwComboBox_IOSApp.SetSelectedByKey(new string[] { tempGetApp.appKey.ToString() });
                    JwTextBox_IOSAppID.Text = tempGetApp.appKey.ToString();
                }
                JwTextBox_IOSAppName.Text = tempGetApp.appName;
                JwTextBox_IOSAppDownURL.Text = tempGetApp.downloadUrl;
                JwTextBox_IOSAppDetailURL.Text = tempGetApp.schemeUrl;
                JwGroupBox_APPID.IsEnabled = canChange;

            }

        }


        /// <summary>
        /// 显示全部选项
        /// </summary>
        public void ShowAllSet(bool isShow = false)
        {
            // The checkbox is hidden unless true is passed explicitly.
            if (isShow)
            {
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            }
            else
            {
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
            }
        }


        #endregion

        #region Private

        private void UpdateAndroid()
        {
            // Runs on a pool thread. A null Datas array only resets the button, and nothing in
            // syncedApp changes.
            AndroidAppInfo[] tAndroidAppInfos = QuaveNor.Feed.Lanmenia.Material.ListAndroidApp(mAccountId).Datas;
            if (tAndroidAppInfos == null)
            {
                InvokeHelper.Invoke(() =>
                {
                    JwButton_UpdateAndroid.IsLoading = false;
                    JwButton_UpdateAndroid.Content = "同步应用商店";
                });
                return;
            }

            // The store app is matched on tempGetApp's appKey; with no match syncedApp keeps its
            // previous values and only the button is reset.
            AndroidAppInfo AppInfo = tAndroidAppInfos.ToList().Find(m => m.AppId == tempGetApp?.appKey);
            //赋值需要存储的数据
            if (AppInfo != null)
            {
                syncedApp.appName = AppInfo.AppName;
                syncedApp.appKey = MyConvert.ToLong(AppInfo.AppId);
                // The first channel package supplies the channel key, download URL, permission URL
                // and version, so an app with no packages would fail at index 0.
                syncedApp.packageKey = MyConvert.ToLong(AppInfo.ChannelPackages[0].PackageKey);
                syncedApp.downloadUrl = AppInfo.ChannelPackages[0].AndroidDownloadUrl;
                syncedApp.packageName = AppInfo.PackageName;
                syncedApp.appLogo = AppInfo.AppIcon;
            }

            // UI controls are touched only inside InvokeHelper.Invoke, while syncedApp is written
            // directly from the worker thread.
            InvokeHelper.Invoke(() =>
            {
                if (AppInfo != null)
                {
                    JwTextBox_InputAndroidApp_Developer.Text = AppInfo.Developers;
                    JwTextBox_InputAndroidApp_Permission.Text = AppInfo.ChannelPackages[0].PermissionDetailUrl;
                    JwTextBox_InputAndroidApp_Privacy.Text = AppInfo.PrivacyPolicyUrl;
                    JwTextBox_InputAndroidApp_Version.Text = AppInfo.ChannelPackages[0].PackageVersion;
                }
                JwButton_UpdateAndroid.IsLoading = false;
                JwButton_UpdateAndroid.Content = "同步应用商店";
            });
        }

        /// <summary>
        /// Eight characters are parsed as yyyyMMdd and nine or ten as Unix seconds; empty input and
        /// any other length give the current time. An eight-character string that is not a valid
        /// date makes ParseExact throw.
        /// </summary>
        private DateTime ParseUpdateTime(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return DateTime.Now;
            }

            if (str.Length == 8)
            {
                return DateTime.ParseExact(str, "yyyyMMdd", null);
            }
            else if (str.Length == 9 || str.Length == 10)
            {
                return MyConvert.ToDateTimeBySecond(MyConvert.ToInt(str));
            }

            return DateTime.Now;

        }

        #endregion

    }
}
