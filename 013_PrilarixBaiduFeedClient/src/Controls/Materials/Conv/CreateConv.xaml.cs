/*
 * Runs a popup form for creating conversion tracking entries across one or more selected ad
 * accounts. Init fills the account combo from AppConfig and preselects accounts from the main
 * window's left filter tree. Picking accounts reloads the conversion type and deep conversion type
 * lists through BAdConvert, and the operating system and postback type group boxes switch which
 * input groups are visible. ResultFilter first requires an account selection, then GetValue reads
 * both type keys, builds one OcpcTransFeedEdit from the text boxes and returns one SelectedIndex
 * entry per selected account. Each path passes its outcome through the shared Result property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.Baidu.Feed.Client.Controls.Materials.Conv
{
    // The client's Controls.Convert namespace hides System.Convert here: the conversions are System's.
    using Convert = System.Convert;
    /// <summary>
    /// 创建转化 控制器
    /// </summary>
    public partial class CreateConv : UserControlPopup, IResultFilter<List<SelectedIndex<OcpcTransFeedEdit>>>
    {
        /// <summary>
        /// InitializeComponent must run first so that the named controls exist before Init wires
        /// their events and fills them.
        /// </summary>
        public CreateConv()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            try
            {

                this.SetButton(ButtonType.Submit);
                this.SetButton(ButtonType.Cancel);
                // The handlers are attached before the account list is filled, so if the
                // preselection below raises Selected, the conversion type lists are loaded
                // straight away.
                this.JwGroupBox_OperateSystem.SelectionChanged += JwGroupBox_SelectionChanged;
                this.JwGroupBox_PostbackType.SelectionChanged += JwGroupBox_PostbackTypeChanged;
                this.SDKContent.SelectionChanged += SDKContent_SelectionChanged;
                this.JwComboBox_Account.Selected += JwComboBox_Account_Selected;
                var accList = new List<JwComboBoxItem>();

                // Each account becomes an item whose Key is the account id as text. The handlers
                // and GetValue later long.Parse this key back, and the preselection below matches
                // on the same text form.
                foreach (var acc in AppConfig.AccountList)
                {
                    var c = new JwComboBoxItem()
                    {
                        Key = acc.Aid.ToString(),
                        Value = $"{acc.AName}({acc.Aid})",
                        Tag = acc
                    };
                    accList.Add(c);
                }

                JwComboBox_Account.ItemsSource = accList;

                // Accounts are preselected only when the left filter tree has entries. A null or
                // empty tree leaves nothing selected, so ResultFilter rejects the form until the
                // user picks an account.
                if (ControlManager.MainControl.FilterLeftTree != null && ControlManager.MainControl.FilterLeftTree.Count > 0)
                {
                    JwComboBox_Account.SetSelectedByKey(ControlManager.MainControl.FilterLeftTree.Select(c => c.accId.ToString()).ToArray());
                }

            }


            catch (Exception ex)
            {
                // Any setup failure is logged and swallowed, so the popup still opens with
                // whatever was filled before the exception.
                this.log.Error("初始化 控制器", ex);
            }

        }

        /// <summary>
        /// Rebuilds the items of both conversion type combos from BAdConvert, using the selected
        /// items' keys parsed as long account ids.
        /// </summary>
        private void JwComboBox_Account_Selected(JwComboBoxItem obj)
        {
            var v = this.JwComboBox_Account.GetSelectedItems();
            List<JwComboBoxItem> dconvTypes = new List<JwComboBoxItem>();
            // With no account selected this loop does not run, and the conversion type combo gets
            // an empty list.
            for (var i = 0; i < v.Count; i++)
            {
                // Because of the null-conditional operator, a null answer from getConvType leaves
                // the list null, and that null becomes the ItemsSource.
                dconvTypes = BAdConvert.getConvType(long.Parse(v[i].Key))?.Select(c => new JwComboBoxItem(c, c)).ToList();
            }

            this.JwComBox_ConvType.ItemsSource = dconvTypes;
            List<JwComboBoxItem> dDconvTypes = new List<JwComboBoxItem>();
            for (var i = 0; i < v.Count; i++)
            {
                dDconvTypes = BAdConvert.getDeepConvType(long.Parse(v[i].Key))?.Select(c => new JwComboBoxItem(c, c)).ToList();
            }

            this.JwComboBox_DeepConvType.ItemsSource = dDconvTypes;
        }

        private void SDKContent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Lays out the form when the postback type changes. It handles only the two Android
        /// combinations, OS key 10 with postback key 4 or 5; the iOS layouts are set by the
        /// operating system handler.
        /// </summary>
        private void JwGroupBox_PostbackTypeChanged(object sender, SelectionChangedEventArgs e)
        {
            var osType = Convert.ToInt32(this.JwGroupBox_OperateSystem.GetSelectedKey());
            var backType = Convert.ToInt32(this.JwGroupBox_PostbackType.GetSelectedKey());
            //首先判断操作系统(iOS/Android) 和回传类型（ 应用激活/ 应用内转化） 来实现对显示输入数据的效果
            //deeplink Andoird 应用内转化情况下
            if (osType == 10 && backType == 5)
            {
                this.JwGroupBox_SDK.Visibility = Visibility.Visible;
                this.JwGroupBox_PackageName.Visibility = Visibility.Visible;
                this.JwGroupBox_FeedBackUrl.Visibility = Visibility.Visible;
                this.JwGroupBox_PackageName.Visibility = Visibility.Visible;

                // In the Android in-app conversion case the package name box is read-only. The
                // link activation branch below makes it editable again, so switching between the
                // two toggles it.
                this.PackageName.IsReadOnly = true;
                this.JwGroupBox_iTunesID.Visibility = Visibility.Collapsed;
                this.JwGroupBox_DownLoadUrl.Visibility = Visibility.Visible;
                // The postback group's ItemsText becomes the Android download address hint. The
                // iOS branches put the app store id hint there instead.
                this.JwGroupBox_PostbackType.ItemsText = "应用下载地址solidUrl";
               
            }

            //deeplink Android 链接激活
            if (backType == 4 && osType == 10)
            {
                this.JwGroupBox_PackageName.Visibility = Visibility.Visible;
                this.JwGroupBox_FeedBackUrl.Visibility = Visibility.Visible;
                this.JwGroupBox_SDK.Visibility = Visibility.Collapsed;
                this.JwGroupBox_iTunesID.Visibility = Visibility.Collapsed;
                this.JwGroupBox_PostbackType.ItemsText = "应用下载地址solidUrl";
                this.PackageName.IsReadOnly = false;

            }

            if (this.SDKContent.Visibility==Visibility.Visible)
            {
                SDKContentVisible();
            }
        }

        /// <summary>
        /// Lays out the form when the operating system changes, covering Android link activation
        /// and both iOS combinations. Android with postback key 5 is laid out only by the postback
        /// handler.
        /// </summary>
        private void JwGroupBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var osType = Convert.ToInt32(this.JwGroupBox_OperateSystem.GetSelectedKey());
            var backType = Convert.ToInt32(this.JwGroupBox_PostbackType.GetSelectedKey());
            
            //deeplink Android 链接激活
            if (osType == 10 && backType == 4)
            {
                this.JwGroupBox_PackageName.Visibility = Visibility.Visible;
                this.JwGroupBox_FeedBackUrl.Visibility = Visibility.Visible;
                this.JwGroupBox_SDK.Visibility = Visibility.Collapsed;
                this.JwGroupBox_iTunesID.Visibility = Visibility.Collapsed;
                this.JwGroupBox_DownLoadUrl.Visibility = Visibility.Visible;
                this.JwGroupBox_PostbackType.ItemsText = "应用下载地址solidUrl";
                this.PackageName.IsReadOnly = false;
            }


            //              ios链接 应用激活
            if (osType == 1 && backType == 4)
            {
                // iOS shows the iTunes ID box in place of the package name, and link activation
                // still shows the feedback URL box.
                this.JwGroupBox_SDK.Visibility = Visibility.Collapsed;
                this.JwGroupBox_iTunesID.Visibility = Visibility.Visible;
                this.JwGroupBox_PackageName.Visibility = Visibility.Collapsed;
                this.JwGroupBox_FeedBackUrl.Visibility = Visibility.Visible;
                this.JwGroupBox_DownLoadUrl.Visibility = Visibility.Collapsed;
                this.JwGroupBox_PostbackType.ItemsText = "提供应用商店唯一标识";
            }

            //              ios链接 应用内转换默认
            if (osType == 1 && backType == 5)
            {
                // For iOS in-app conversion the feedback URL box is hidden as well as the package
                // name.
                this.JwGroupBox_SDK.Visibility = Visibility.Collapsed;
                this.JwGroupBox_iTunesID.Visibility = Visibility.Visible;
                this.JwGroupBox_PackageName.Visibility = Visibility.Collapsed;
                this.JwGroupBox_FeedBackUrl.Visibility = Visibility.Collapsed;
                this.JwGroupBox_PostbackType.ItemsText = "提供应用商店唯一标识";
            }

            if (this.SDKContent.Visibility == Visibility.Visible)
            {
                SDKContentVisible();
            }
        }

        private void SDKContentVisible()
        {

        }

        /// <summary>
        /// Shared outcome object. GetValue and ResultFilter return it through Success or Fail, and
        /// GetValue returns it untouched when no branch produces a value.
        /// </summary>
        public Result<List<SelectedIndex<OcpcTransFeedEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<OcpcTransFeedEdit>>>();
        /// <summary>
        /// Picks a branch from the OS and postback keys and builds one OcpcTransFeedEdit whose only
        /// TransTypes entry is the selected conversion type key. Any exception is caught and turned
        /// into a failed Result, including a missing conversion type tag, a non-numeric iTunes ID
        /// or an account key that does not parse.
        /// </summary>
        public Result<List<SelectedIndex<OcpcTransFeedEdit>>> GetValue()
        {
            try
            {
                var accList = this.JwComboBox_Account.GetSelectedItems();
                var osType = Convert.ToInt32(this.JwGroupBox_OperateSystem.GetSelectedKey());
                var backType = Convert.ToInt32(this.JwGroupBox_PostbackType.GetSelectedKey());
                // Collects one entry per selected account for the success result.
                var select = new List<SelectedIndex<OcpcTransFeedEdit>>();

                //              Android 链接激活
                if (osType == 10 && backType == 4)
                {
                    foreach (var acc in accList)
                    {
                        var appType = this.JwButtonBox_appType.GetSelectedItem().Value;
                        var convType = (this.JwComBox_ConvType.GetSelectedKvItem().Tag as KeyValueItem);
                        // Conversion type key 5 also reads the deep conversion type selection. If
                        // that combo's item has no KeyValueItem tag, the dereference throws and
                        // the catch below reports failure.
                        if (MyConvert.ToInt(convType.Key) == 5)
                        {
                            var deepConvType = (this.JwComboBox_DeepConvType.GetSelectedKvItem().Tag as KeyValueItem);
                            var ios9linkTYpe=MyConvert.ToInt(deepConvType.Key);
                        }

                        var os = Convert.ToInt32(this.JwGroupBox_OperateSystem.GetSelectedKey());
                        var bType = Convert.ToInt32(this.JwGroupBox_PostbackType.GetSelectedKey());
                        var packageName = this.PackageName.Text.Trim();
                        var getUrl = this.FeedBackUrl.Text.Trim();
                        var dlUrl = this.DownLoadUrl.Text.Trim();
                        var appName = this.ConvName.Text.Trim();
                        // Android link activation sends the package name, the feedback URL as
                        // MonitorUrl, the download URL, and the conversion name as AppName.
                        var dlFeedFull = new OcpcTransFeedEdit()
                        {
                            TransTypes = new int[] { MyConvert.ToInt(convType.Key) },
                            ApkName = packageName,
                            MonitorUrl = getUrl,
                            DownloadUrl = dlUrl,
                            AppName = appName,
                        };
                        var uploadFile = new OcpcTransFeedEdit[] { dlFeedFull };

                        // Adds one entry per selected account, passing 9 as the first argument and
                        // the id parsed from the account key. Each entry gets its own list from
                        // ToList, but every list holds the same edit object. For example, with
                        // accounts 101 and 202 selected, select ends with two entries, for 101 and
                        // 202, that share the one edit.
                        for (int i = 0; i < accList.Count; i++)
                        {
                            var r = new SelectedIndex<OcpcTransFeedEdit>(9, long.Parse(accList[i].Key), uploadFile.ToList());
                            select.Add(r);
                        }

                        // Returning here ends the method with the Success result built from
                        // select.
                        return Result.Success(select);
                    }

                }

                //              ios链接 应用激活
                if (osType == 1 && backType == 4)
                {
                    foreach (var acc in accList)
                    {
                        var appType = this.JwButtonBox_appType.GetSelectedItem().Value;
                        var convType = (this.JwComBox_ConvType.GetSelectedKvItem().Tag as KeyValueItem);
                        if (MyConvert.ToInt(convType.Key) == 5)
                        {
                            var deepConvType = (this.JwComboBox_DeepConvType.GetSelectedKvItem().Tag as KeyValueItem);
                            var ios9linkTYpe=MyConvert.ToInt(deepConvType.Key);
                        }

                        var os = Convert.ToInt32(this.JwGroupBox_OperateSystem.GetSelectedKey());
                        var bType = Convert.ToInt32(this.JwGroupBox_PostbackType.GetSelectedKey());
                        var getUrl = this.FeedBackUrl.Text.Trim();
                        var appName = this.ConvName.Text.Trim();
                        // The iTunes ID is parsed as a long before the edit is built. An empty or
                        // non-numeric entry therefore throws, and the method returns the failed
                        // Result instead.
                        var iTunesIDContent = long.Parse(this.iTunesIDContent.Text.Trim());
                        // For iOS link activation only the conversion type, feedback URL and app
                        // name are set. ApkName and DownloadUrl stay unset.
                        var dlFeedFull = new OcpcTransFeedEdit()
                        {
                            TransTypes = new int[] { MyConvert.ToInt(convType.Key) },
                            MonitorUrl = getUrl,
                            AppName =appName,
                        };
                        var uploadFile = new OcpcTransFeedEdit[] { dlFeedFull };

                        for (int i = 0; i < accList.Count; i++)
                        {
                            var r = new SelectedIndex<OcpcTransFeedEdit>(9, long.Parse(accList[i].Key), uploadFile.ToList());
                            select.Add(r);
                        }

                        return Result.Success(select);
                    }
                }



                //              Android 链接 配置激活
                if (osType == 10 && backType == 5)
                {
                    foreach (var acc in accList)
                    {
                        var appType = this.JwButtonBox_appType.GetSelectedItem().Value;
                        var convType = (this.JwComBox_ConvType.GetSelectedKvItem().Tag as KeyValueItem);
                        if (MyConvert.ToInt(convType.Key) == 5)
                        {
                            var deepConvType = (this.JwComboBox_DeepConvType.GetSelectedKvItem().Tag as KeyValueItem);
                            var ios9linkTYpe=MyConvert.ToInt(deepConvType.Key);
                        }

                        var os = Convert.ToInt32(this.JwGroupBox_OperateSystem.GetSelectedKey());
                        var bType = Convert.ToInt32(this.JwGroupBox_PostbackType.GetSelectedKey());
                        var content = this.SDKContent.SelectedItem;
                        var packageName = this.PackageName.Text.Trim();
                        var dlUrl = this.DownLoadUrl.Text.Trim();
                        var getUrl = this.FeedBackUrl.Text.Trim();
                        var appName = this.ConvName.Text.Trim();
                        // The Android in-app branch fills the same fields as Android link
                        // activation.
                        var dlFeedFull = new OcpcTransFeedEdit()
                        {
                            TransTypes = new int[] { MyConvert.ToInt(convType.Key) },
                            ApkName = packageName,
                            MonitorUrl = getUrl,
                            DownloadUrl = dlUrl,
                            AppName = appName,
                        };
                        var uploadFile = new OcpcTransFeedEdit[] { dlFeedFull };

                        for (int i = 0; i < accList.Count; i++)
                        {
                            var r = new SelectedIndex<OcpcTransFeedEdit>(9, long.Parse(accList[i].Key), uploadFile.ToList());
                            select.Add(r);
                        }

                        return Result.Success(select);
                    }
                }
                // Reached when the OS and postback pair matches no branch, or when the account
                // list is empty. The Result property is returned as it stands.
                return Result;
            }
            catch (Exception ex)
            {
                this.log.Error("获取数据到页面", ex);
                // Any exception raised above is logged, then reported as Fail with the data
                // validation message.
                return Result.Fail("数据校验失败");
            }

        }
        /// <summary>
        /// Passes the given list to Result.Success and discards the returned value.
        /// </summary>
        public void SetValue(List<SelectedIndex<OcpcTransFeedEdit>> data)
        {
            Result.Success(data);
        }
        /// <summary>
        /// Checks the account selection first, so a null or empty selection fails with a message
        /// before GetValue reads any other control. Otherwise the outcome of GetValue is returned
        /// as is.
        /// </summary>
        public override IResult ResultFilter()
        {

            //检查账户
            var accounts = this.JwComboBox_Account.GetSelectedItems();

            if (accounts == null || accounts.Count == 0)
                return this.Result.Fail("没有选择账户");
            var result = GetValue();

            return result;
        }
    }
}
