/*
 * Lets the user choose the app target of a plan edit: either an app listed for the account, or a
 * typed app URL and app name. The result is a one-item list of PlanEdit with BsType 1. LoadApps
 * must run first. It fills the combo box with the account's apps whose status is 1 and tags each
 * entry with its AppinfoType. GetValue, also reached through ResultFilter, prefers the selected
 * app and otherwise checks the text boxes under the mode set by SetIsAppNameUrl. SetValue puts a
 * saved list back into the same controls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Baidu.Feed.Client.Controls;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;
    public partial class ModuleAndriodIOSApps : UserControlPopup, IResultFilter<List<PlanEdit>>
    {
        /// <summary>
        /// Set by LoadApps to the account whose apps fill the combo box.
        /// </summary>
        long m_AccountId;
        string m_Account;
        /// <summary>
        /// When false, a URL is required and must pass IsAppHeader; when true, an app name is
        /// required instead and the URL may be empty.
        /// </summary>
        bool isAppNameUrl = false;
        /// <summary>
        /// LoadApps appends to this list and does not clear it before binding.
        /// </summary>
        List<JwComboBoxItem> comboBoxItemsOpts = new List<JwComboBoxItem>();
        List<JwComboBoxItem> comboBoxItemsIOSType = new List<JwComboBoxItem>();

        public ModuleAndriodIOSApps(bool showOpenUrl = false)
        {
            this.Result = new Result<List<PlanEdit>>();
            InitializeComponent();
            // The visibility of this group later decides whether GetValue fills Openurl at all.
            JwGroupBox_OpenUrl.Visibility = showOpenUrl ? Visibility.Visible : Visibility.Collapsed;
        }
        static Column[] appTransColumns = { GroupOcpcPackage.AppTransId, GroupOcpcPackage.TransFrom, GroupOcpcPackage.DeepTransTypes, GroupOcpcPackage.TransName };
        static Column[] appTransTypeColumns = { GroupOcpcPackage.AppTransId, GroupOcpcPackage.TransName, GroupOcpcPackage.DeepTransTypes, GroupOcpcPackage.TransTypes };
        internal void LoadApps(long accountId)
        {
            try
            {
                m_AccountId = accountId;

                var data = Prilarix.Baidu.Feed.Bll.BApp.GetAppinfoTypes(m_AccountId);
                foreach (var item in data)
                {
                    // The status converts with default 0, so a missing or non-numeric status skips
                    // the app, as does any value other than 1.
                    if (Prilarix.Common.MyConvert.ToInt(item.AppStatus, 0) != 1)
                    {
                        continue;
                    }
                    // The tag keeps the whole AppinfoType so GetValue can copy its name, channel
                    // and DocId. The key lets SetValue reselect the app by DocId.
                    comboBoxItemsOpts.Add(new JwComboBoxItem()
                    {
                        Key = item.DocId.ToString(),
                        Value = $"{item.AppName} ({item.ChannelId})",
                        Tag = item
                    });
                }
                this.JwComboBox_Opts.SetDataSource(comboBoxItemsOpts);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<PlanEdit>> Result { get; private set; }

        public Result<List<PlanEdit>> GetValue()
        {
            var currentApp = JwComboBox_Opts.GetSelectedTag<QuaveNor.Baidu.Feed.Model.AppinfoType>();
            if (currentApp != null)
            {
                // A selected app wins over the text boxes, which are then not checked. Openurl is
                // 1 when the switch is on, 2 when it is off, and null when the group is hidden.
                return Result.Success(new List<PlanEdit>() { new PlanEdit() { BsType = 1, Appinfo =
            new QuaveNor.Baidu.Feed.Model.AppinfoType()
            {
                AppName = currentApp.AppName,
                ChannelId = currentApp.ChannelId,
                DocId = currentApp.DocId,
                Openurl = this.JwGroupBox_OpenUrl.Visibility == Visibility.Visible?(this.JwButtonSwitch_OpenUrl.IsChecked == true? "1" : "2") : null,
            }
            }});
            }

            if (string.IsNullOrEmpty(JwTextBox_urls.Text) && !isAppNameUrl)
            {
                return Result.Fail("URL\u4e0d\u80fd\u4e3a\u7a7a\uff01");
            }
            // Counts bytes in Encoding.Default, not characters, so any character wider than one
            // byte counts more than once. This check applies in both modes.
            if (System.Text.Encoding.Default.GetByteCount(JwTextBox_urls.Text) > 1024)
            {
                return Result.Fail("URL\u4e0d\u80fd\u8d85\u8fc71024\u4e2a\u5b57\u8282");
            }
            if (!StringHelper.IsAppHeader(JwTextBox_urls.Text) && !isAppNameUrl)
            {
                return Result.Fail("\u5e94\u7528\u8df3\u8f6c\u94fe\u63a5\u4ee5quickapp, appinventor, appclip\u7b49\u5e94\u7528\u6846\u67b6\u8df3\u8f6c\u6807\u8bc6\u5f00\u5934");
            }
            if (string.IsNullOrEmpty(JwTextBox_apps.Text) && isAppNameUrl)
            {
                return Result.Fail("\u5e94\u7528\u540d\u79f0\u4e0d\u80fd\u4e3a\u7a7a\uff01");
            }
            // DocId stays unset here, which is how SetValue later tells a typed URL from a listed
            // app.
            return Result.Success(new List<PlanEdit>() { new PlanEdit() { BsType = 1, Appinfo =
            new QuaveNor.Baidu.Feed.Model.AppinfoType()
            {
                AppName = JwTextBox_apps.Text,
                AppUrl = JwTextBox_urls.Text,
            }} });
        }

        public void SetIsAppNameUrl(bool isAppNameUrl)
        {
            this.isAppNameUrl = isAppNameUrl;
        }

        public void SetValue(List<PlanEdit> data)
        {
            if (data == null || data.Count == 0)
            {
                return;
            }

            foreach (var item in data)
            {
                // With several items, each one overwrites the controls, so the last one wins.
                if (item.Appinfo.AppUrl != null && item.Appinfo.DocId == null)
                {
                    this.JwTextBox_urls.Text = item.Appinfo.AppUrl;
                    this.JwTextBox_apps.Text = item.Appinfo.AppName;
                }
                else
                {
                    this.JwComboBox_Opts.SetSelectedByKey(item.Appinfo.DocId.ToString());
                    // Any Openurl other than 1, including null, leaves the switch off.
                    this.JwButtonSwitch_OpenUrl.IsChecked = item.Appinfo.Openurl == "1";
                }
                
            }
        }
    }
}
