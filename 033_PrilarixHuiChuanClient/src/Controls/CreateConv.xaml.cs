/*
 * Builds conversion-tracking settings for one or more ad accounts inside a popup. The constructor
 * fills the account list from AppConfig and preselects the accounts filtered in the main control's
 * tree. Choosing accounts reloads the conversion, deep conversion and SDK lists from BAdConvert
 * for every selected account. The OS and postback-type selections decide which input groups are
 * shown, and the same OS/postback pair later decides which fields GetValue reads. ResultFilter
 * checks that an account is chosen, then GetValue builds one AdConvertEdit and attaches it to
 * every selected account, reporting errors through MSError and a failed Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// CreateConv.xaml 的交互逻辑
    /// </summary>
    public partial class CreateConv : UserControlPopup, IResultFilter<List<SelectedIndex<AdConvertEdit>>>
    {        
        /// <summary>
        /// Starts as an empty Result so the Result property never returns null before a value is
        /// set.
        /// </summary>
        private Result<List<SelectedIndex<AdConvertEdit>>> _Result = new Result<List<SelectedIndex<AdConvertEdit>>>();

        public Result<List<SelectedIndex<AdConvertEdit>>> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        public CreateConv()
        {
            // InitializeComponent must run first, because every step below reaches controls
            // declared in the XAML.
            InitializeComponent();
            #region 控件初始化
            try
            {
                SetButton(ButtonType.Submit, "保存");
                SetButton(ButtonType.Cancel, "取消");

                #region 按钮绑定

                // The OS and postback handlers both read both selections, so a change to either
                // one re-evaluates the same OS/postback pair.
                JwGroupBox_OperateSystem.SelectionChanged += _JwGroupBox_OperateSystem_SelectionChanged;              
                JwGroupBox_PostbackType.SelectionChanged += _JwGroupBox_PostbackType_SelectionChanged;

                SDKContent.SelectionChanged += _SDKContent_SelectionChanged;

                // Choosing accounts drives the conversion-type, deep conversion-type and SDK
                // lists, which is why those lists stay empty until an account is picked.
                JwComboBox_Account.Selected += _JwComboBox_Account_Selected;
                #endregion

                #region 初始化账户

                List<JwComboBoxItem> list = new List<JwComboBoxItem>();
                foreach (AccItem accItem in AppConfig.AccountList)
                {
                    // Key holds the account id as text; every later long.Parse(accounts[i].Key) in
                    // this control depends on that format. For an account named Shop with Aid
                    // 1001, the item shows "Shop(1001)" with Key "1001".
                    JwComboBoxItem item = new JwComboBoxItem { Key = accItem.Aid.ToString(), Value = string.Format("{0}({1})", accItem.AName, accItem.Aid), Tag = accItem };
                    list.Add(item);
                }
                JwComboBox_Account.ItemsSource = list; 
                #endregion

                // Preselects the accounts already filtered in the main window's left tree by
                // matching their accId against the item keys; with no filters, nothing is
                // preselected.
                if (ControlManager.MainControl.MLeftTreeFilters != null && ControlManager.MainControl.MLeftTreeFilters.Count > 0)
                {
                    JwComboBox_Account.SetSelectedByKey(ControlManager.MainControl.MLeftTreeFilters.Select(c => c.accId.ToString()).ToArray());
                }
            }
            catch (Exception e)
            {
                // Any failure during setup is logged rather than thrown, so the popup still opens,
                // possibly with an incomplete account list.
                MSError.Error("初始化控件失败", e);
            }
            #endregion
        }      
        /// <summary>
        /// 初始化转化类型变换
        /// </summary>
        /// <param name="item"></param>
        private void _JwComboBox_Account_Selected(Prilarix.Control.JwComboBoxItem item)
        {
            try
            {
                // Rebuilds both type lists from scratch on each selection change, so deselected
                // accounts' types disappear.
                var accounts = JwComboBox_Account.GetSelectedItems();
                List<JwComboBoxItem> items = new List<JwComboBoxItem>();
                for (var i = 0; i < accounts.Count; i++)
                {
                    // Types are fetched separately for each account and appended to one list; an
                    // account returning null or an empty list just adds nothing.
                    List<ConvertMonitorType> Converts = BAdConvert.getConvType(long.Parse(accounts[i].Key));
                    if (Converts == null || Converts.Count == 0)
                    {
                        Converts = new List<ConvertMonitorType>();
                    }
                    else
                    {

                        for (var j = 0; j<Converts.Count; j++)
                        {
                            // The key j restarts at 0 for each account, so with two accounts of
                            // three types each, the keys run 0,1,2,0,1,2.
                            items.Add(new JwComboBoxItem(new KeyValueItem(j, Converts[j].Name, Converts[j]), null));
                        }
                    }
                    
                }
                JwComBox_ConvType.ItemsSource = items;

                List<JwComboBoxItem> secondaryItems = new List<JwComboBoxItem>();
                for (var i = 0; i < accounts.Count; i++)
                {
                    // Deep conversion types are gathered the same way and feed the second combo
                    // box, which GetValue only reads when the conversion type Id is 5.
                    List<ConvertMonitorType> converts = BAdConvert.getDeepConvType(long.Parse(accounts[i].Key));
                    if (converts == null || converts.Count == 0)
                    {
                        converts = new List<ConvertMonitorType>();
                    }
                    else
                    {

                        for (var j = 0; j < converts.Count; j++)
                        {
                            secondaryItems.Add(new JwComboBoxItem(new KeyValueItem(j, converts[j].Name, converts[j]), null));
                        }
                    }

                }

                JwComboBox_DeepConvType.ItemsSource = secondaryItems;

                // The SDK list is reloaded only while the SDK group is shown, which happens only
                // for the no-OS-limit plus download-link pair.
                if (JwGroupBox_SDK.Visibility == Visibility.Visible)
                {
                    _InitApptype();
                }
            }
            catch (Exception ex)
            {
                MSError.Error("初始化转化类型失败", ex);
            }
        }

        /// <summary>
        /// 初始化SDK类型   
        /// </summary>
        private void _InitApptype()
        {
            try
            {
                List<JwComboBoxItem> items = new List<JwComboBoxItem>();
                var accounts = JwComboBox_Account.GetSelectedItems();
                for (var i = 0; i < accounts.Count; i++)
                {
                    // Each account's SDKs are appended to the shared list. The item shows
                    // AppNameCn, and the SdkInfo goes into the item's second argument.
                    List<SdkInfo> SDKs = BAdConvert.GetSdksInfo(long.Parse(accounts[i].Key));
                    if (SDKs == null || SDKs.Count == 0)
                    {
                        SDKs = new List<SdkInfo>();
                    }
                    else
                    {
                        for (var j = 0; j < SDKs.Count; j++)
                        {
                            items.Add(new JwComboBoxItem(new KeyValueItem(j, SDKs[j].AppNameCn, null), SDKs[j]));
                        }
                    }
                    // Assigned after each account, so the last assignment holds every account's
                    // SDKs. With no selected accounts, ItemsSource keeps its old value.
                    SDKContent.ItemsSource = items;
                }
            }
            catch (Exception ex)
            {
                MSError.Error("初始化SDK类型失败", ex);
            }
        }

        /// <summary>
        /// SDK类型变换
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void _SDKContent_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            try
            {
                var accounts = JwComboBox_Account.GetSelectedItems();
                // A null selection, as after the list is replaced, clears the package name instead
                // of leaving a stale one.
                JwComboBoxItem item = SDKContent.SelectedItem as JwComboBoxItem;
                if (item != null)
                {

                    for (var i = 0; i < accounts.Count; i++)
                    {                    
                        // The SDKs are fetched again per account, and the chosen item is matched
                        // by its Value against AppNameCn rather than read from the item.
                        List<SdkInfo> SDKs = BAdConvert.GetSdksInfo(long.Parse(accounts[i].Key));
                        if (SDKs == null || SDKs.Count == 0)
                        {
                            SDKs = new List<SdkInfo>();
                        }
                        else
                        {
                            for (var j = 0; j < SDKs.Count; j++)
                            {
                                if (item.Value == SDKs[j].AppNameCn)
                                {
                                    PackageName.Text = SDKs[j].PackageName;
                                    // break only leaves the inner loop, so a later account with an
                                    // SDK of the same name overwrites PackageName; the last match
                                    // wins.
                                    break;
                                }

                            }
                        }
                    }
                }
                else
                {
                    PackageName.Text = "";
                }
            }
            catch (Exception e)
            {
                MSError.Error("SDK类型变换失败", e);
            }
        }


        /// <summary>
        /// No OS and download-link mode, set from both selection handlers: SDK, package name,
        /// feedback URL and download URL are shown, iTunes ID hidden, and the package name is
        /// read-only because it is filled from the chosen SDK.
        /// </summary>
        private void ShowSdkDownloadLinkFields()
        {
            JwGroupBox_SDK.Visibility = Visibility.Visible;
            JwGroupBox_PackageName.Visibility = Visibility.Visible;
            JwGroupBox_FeedBackUrl.Visibility = Visibility.Visible;
            PackageName.IsReadOnly = true;
            JwGroupBox_iTunesID.Visibility = Visibility.Collapsed;
            JwGroupBox_DownLoadUrl.Visibility = Visibility.Visible;
            JwGroupBox_PostbackType.ItemsText = "第三方APP归因";
        }

        /// <summary>
        /// 回传方式变化
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void _JwGroupBox_PostbackType_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            try
            {
                // Convert.ToInt32 turns a missing key into 0 and throws on non-numeric text, which
                // the catch below logs.
                int operateSystem = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
                int PostbackType = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
                // Only two OS/postback pairs change the layout here; any other pair leaves the
                // visibility as it was.
                if(operateSystem == (int)EDeviceOsType.不限 && PostbackType == (int)ETrackMode.跟踪APP下载链接)
                {
                    ShowSdkDownloadLinkFields();
                }


                // Landing-page tracking with no OS limit needs a package name typed by hand, so
                // the SDK group is hidden and the field becomes editable again.
                if (PostbackType == (int)ETrackMode.跟踪落地页打开 && operateSystem == (int)EDeviceOsType.不限)
                {
                    JwGroupBox_PackageName.Visibility = Visibility.Visible;
                    JwGroupBox_FeedBackUrl.Visibility = Visibility.Visible;
                    JwGroupBox_SDK.Visibility = Visibility.Collapsed;
                    JwGroupBox_iTunesID.Visibility = Visibility.Collapsed;
                    JwGroupBox_PostbackType.ItemsText = "第三方APP归因";
                    PackageName.IsReadOnly = false;
                }
                // Refreshes the SDK list when the SDK picker is visible, so the list matches the
                // current accounts after the layout switch.
                if (SDKContent.Visibility == Visibility.Visible)
                {
                    _InitApptype();
                }
            }
            catch (Exception e)
            {
                MSError.Error("初始化【回传方式】失败", e);
            }
        }

        /// <summary>
        /// 操作系统
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void _JwGroupBox_OperateSystem_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            try
            {
                int operateSystem = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
                int PostbackType = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
                // Each branch covers one OS/postback pair and shows exactly the groups GetValue
                // reads for that pair. The Android branches show the iTunes ID group, whose text
                // becomes AppId for Android landing-page tracking.
                if (operateSystem == (int)EDeviceOsType.不限 && PostbackType == (int)ETrackMode.跟踪落地页打开)
                {
                    JwGroupBox_PackageName.Visibility = Visibility.Visible;
                    JwGroupBox_FeedBackUrl.Visibility = Visibility.Visible;
                    JwGroupBox_SDK.Visibility = Visibility.Collapsed;
                    JwGroupBox_iTunesID.Visibility = Visibility.Collapsed;
                    JwGroupBox_DownLoadUrl.Visibility = Visibility.Visible;
                    JwGroupBox_PostbackType.ItemsText = "第三方APP归因";
                    PackageName.IsReadOnly = false;


                }
                else if (operateSystem == (int)EDeviceOsType.ANDROID && PostbackType == (int)ETrackMode.跟踪落地页打开)
                {
                    JwGroupBox_SDK.Visibility = Visibility.Collapsed;
                    JwGroupBox_iTunesID.Visibility = Visibility.Visible;
                    JwGroupBox_PackageName.Visibility = Visibility.Collapsed;
                    JwGroupBox_FeedBackUrl.Visibility = Visibility.Visible;
                    JwGroupBox_DownLoadUrl.Visibility = Visibility.Collapsed;
                    JwGroupBox_PostbackType.ItemsText = "第三方APP归因";

                }
                else if (operateSystem == (int)EDeviceOsType.ANDROID && PostbackType == (int)ETrackMode.跟踪APP下载链接)
                {
                    JwGroupBox_SDK.Visibility = Visibility.Collapsed;
                    JwGroupBox_iTunesID.Visibility = Visibility.Visible;
                    JwGroupBox_PackageName.Visibility = Visibility.Collapsed;
                    JwGroupBox_FeedBackUrl.Visibility = Visibility.Collapsed;
                    JwGroupBox_PostbackType.ItemsText = "第三方APP归因";
                }
                else if (operateSystem == (int)EDeviceOsType.不限 && PostbackType == (int)ETrackMode.跟踪APP下载链接)
                {
                    ShowSdkDownloadLinkFields();
                }
                // Runs after the layout change, so when the download-link pair has just made the
                // SDK picker visible, its list is filled at once.
                if (SDKContent.Visibility == Visibility.Visible)
                {
                    _InitApptype();
                }
            }
            catch (Exception e)
            {
                MSError.Error("初始化【回传方式】失败", e);
            }
        }

        /// <summary>
        /// Checks for an empty account selection first, so the user sees the specific account
        /// message instead of GetValue's generic failure.
        /// </summary>
        public override IResult ResultFilter()
        {
            var accounts = JwComboBox_Account.GetSelectedItems();
            if (accounts == null || accounts.Count == 0)
            {
                return Result.Fail("请选择需要创建的账户");
            }
            return GetValue();
        }

        public Result<List<SelectedIndex<AdConvertEdit>>> GetValue()
        {
            try
            {
                var accounts = JwComboBox_Account.GetSelectedItems();
                int operateSystem = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
                int PostbackType = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
                List<SelectedIndex<AdConvertEdit>> list = new List<SelectedIndex<AdConvertEdit>>();

                #region 沉淀事件
                // Three OS/postback pairs are supported; each builds a different set of
                // AdConvertEdit fields. The outer foreach returns on its first pass, and the inner
                // loop over accounts builds every entry.
                if (operateSystem == (int)EDeviceOsType.不限 && PostbackType == (int)ETrackMode.跟踪落地页打开)
                {
                    foreach (var account in accounts)
                    {

                        var TrackTarget = JwButtonBox_appType.GetSelectedItem().Value;
                        // The selected item's Tag must be a ConvertMonitorType; if nothing is
                        // selected or the Tag is another type, reading Id throws and the catch
                        // returns a failure.
                        int? convType = (JwComBox_ConvType.GetSelectedKvItem().Tag as ConvertMonitorType).Id;

                        int? secondary = 0;
                        // The deep conversion type is read only when the conversion type Id equals
                        // 5; otherwise DeepConvertType is sent as 0.
                        if (convType == 5) {
                            secondary = (JwComboBox_DeepConvType.GetSelectedKvItem().Tag as ConvertMonitorType).Id;
                        }

                        int? platform = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
                        ETrackMode? trackMode = (ETrackMode)Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
                        string packageName = PackageName.Text.Trim();
                        string feedbackUrl = FeedBackUrl.Text.Trim();
                        string downloadUrl = DownLoadUrl.Text.Trim();
                        string name = ConvName.Text.Trim();


                        // Landing-page tracking with no OS limit sends the package name, feedback
                        // URL and download URL but no AppId.
                        AdConvertEdit type = new AdConvertEdit()
                        {
                            ConvertType = convType,
                            DeepConvertType = secondary,
                            Platform = platform,
                            TrackMode = trackMode,
                            PackageName = packageName,
                            FeedbackUrl = feedbackUrl,
                            DownloadUrl = downloadUrl,
                            Name = name,
                            TrackTarget = 1,
                            SecondaryType = 1
                        };
                        AdConvertEdit[] Types = { type };
                        // One entry per selected account, each at account level with that
                        // account's id. With accounts 1001 and 1002, the result holds two entries
                        // whose lists both contain the same AdConvertEdit instance.
                        for (int j = 0; j < accounts.Count; j++)
                        {
                            SelectedIndex<AdConvertEdit> _id = new SelectedIndex<AdConvertEdit>(AccountType.账户级, long.Parse(accounts[j].Key), Types.ToList());
                            list.Add(_id);
                        }
                        return Result.Success(list);
                    }
                }
                else if (operateSystem == (int)EDeviceOsType.ANDROID && PostbackType == (int)ETrackMode.跟踪落地页打开)
                {
                    foreach (var account in accounts)
                    {
                        var TrackTarget = JwButtonBox_appType.GetSelectedItem().Value;
                        int? convType = (JwComBox_ConvType.GetSelectedKvItem().Tag as ConvertMonitorType).Id;

                        int? secondary = 0;
                        if (convType == 5)
                        {
                            secondary = (JwComboBox_DeepConvType.GetSelectedKvItem().Tag as ConvertMonitorType).Id;
                        }

                        int? platform = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
                        ETrackMode? trackMode = (ETrackMode)Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
                        string feedbackUrl = FeedBackUrl.Text.Trim();
                        string name = ConvName.Text.Trim();
                        // The iTunes ID text must be a whole number. Empty or non-numeric text
                        // makes long.Parse throw, and the catch turns that into a failed Result.
                        long appId = long.Parse(iTunesIDContent.Text.Trim()); ;

                        AdConvertEdit type = new AdConvertEdit()
                        {
                            ConvertType = convType,
                            Platform = platform,
                            DeepConvertType = secondary,
                            TrackMode = trackMode,
                            FeedbackUrl = feedbackUrl,
                            AppId = appId,
                            Name = name,
                            TrackTarget = 1,
                            SecondaryType = 1
                        };
                        AdConvertEdit[] Types = { type };
                        for (int j = 0; j < accounts.Count; j++)
                        {
                            SelectedIndex<AdConvertEdit> _id = new SelectedIndex<AdConvertEdit>(AccountType.账户级, long.Parse(accounts[j].Key), Types.ToList());
                            list.Add(_id);
                        }

                        return Result.Success(list);
                    }
                }
                else if (operateSystem == (int)EDeviceOsType.不限 && PostbackType == (int)ETrackMode.跟踪APP下载链接)
                {
                    foreach (var account in accounts)
                    {

                        var TrackTarget = JwButtonBox_appType.GetSelectedItem().Value;
                        int? convType = (JwComBox_ConvType.GetSelectedKvItem().Tag as ConvertMonitorType).Id;

                        int? secondary = 0;
                        if (convType == 5)
                        {
                            secondary = (JwComboBox_DeepConvType.GetSelectedKvItem().Tag as ConvertMonitorType).Id;
                        }

                        int? platform = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());

                        // AppId stays 0 when no SDK of any selected account matches the chosen
                        // name.
                        long? appid = 0;
                        ETrackMode? trackMode = (ETrackMode)Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
                        // A null SDK selection, or a null SDK list from BAdConvert, makes the
                        // lookup below throw and ends in the failure path.
                        JwComboBoxItem SelectedSDK = SDKContent.SelectedItem as JwComboBoxItem;
                        // Searches every selected account's SDKs for the chosen name; the inner
                        // break stops at the first match per account, so the last matching account
                        // supplies the AppId.
                        for (var i = 0; i < accounts.Count; i++)
                        {
                            List<SdkInfo> SDKs = BAdConvert.GetSdksInfo(long.Parse(accounts[i].Key));
                            for (var j = 0; j<SDKs.Count; j++)
                            {
                                if (SelectedSDK.Value == SDKs[j].AppNameCn)
                                {
                                    appid = SDKs[j].Id;
                                    break;
                                }
                            }
                        }

                        string packageName = PackageName.Text.Trim();
                        string downloadUrl = DownLoadUrl.Text.Trim();
                        string feedbackUrl = FeedBackUrl.Text.Trim();
                        string name = ConvName.Text.Trim();


                        // The download-link pair is the only one that sends both the SDK's AppId
                        // and the package name filled from that SDK.
                        AdConvertEdit type = new AdConvertEdit()
                        {
                            ConvertType = convType,
                            Platform = platform,
                            DeepConvertType = secondary,
                            TrackMode = trackMode,
                            AppId = appid,
                            PackageName = packageName,
                            DownloadUrl = downloadUrl,
                            FeedbackUrl = feedbackUrl,
                            Name = name,
                            TrackTarget = 1,
                            SecondaryType = 1
                        };
                        AdConvertEdit[] Types = { type };
                        for (int j = 0; j < accounts.Count; j++)
                        {
                            SelectedIndex<AdConvertEdit> _id = new SelectedIndex<AdConvertEdit>(AccountType.账户级, long.Parse(accounts[j].Key), Types.ToList());
                            list.Add(_id);
                        }

                        return Result.Success(list);
                    }
                }

                #endregion
                // Reached when the OS and postback pair is none of the three handled combinations,
                // or when no account is selected. It reports a failure.
                return Result.Fail("转化类型回传settings生成失败");

            }
            catch (Exception e)
            {
                // Logs the exception for diagnosis and returns the same failure message as the
                // unsupported-pair path, so callers cannot tell the two cases apart.
                MSError.Error("转化类型回传settings生成失败", e);
                return Result.Fail("转化类型回传settings生成失败");
            }
        }
 

        public void SetValue(List<SelectedIndex<AdConvertEdit>> data)
        {
            Result.Success(data);


        }

    }
}
