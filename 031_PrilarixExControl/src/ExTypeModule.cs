/*
 * A popup control lets the user pick an Android app and one of its channel packages, then returns
 * the pair as a result. SetSource stores the app list and builds the combo items on a thread-pool
 * thread, indexing each app's channel items by appId. The UI thread then fills the app combo and
 * applies any requested app and channel selection. Choosing an app refills the channel combo from
 * that index, and choosing a channel copies its package fields into the text boxes; GetValue reads
 * both selected keys back and fails if either is zero.
 */
using Prilarix.Control;
using Prilarix.ExControl.Controls;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 提交数据格式类型
    /// </summary>
    public class AndroidModel
    {
        /// <summary>
        /// 自动模式结果。
        /// </summary>
        public System.Collections.Generic.Dictionary<long, ExAutoSelectedAndroidApp> AutoResult { get; set; }
        /// <summary>
        /// 手动模式结果。
        /// </summary>
        public System.Collections.Generic.Dictionary<long, string> ManualAutoResult { get; set; }
    }

    public partial class ExAutoAndroidApp : UserControlPopup, IResultFilter<ExAutoSelectedAndroidApp>
    {
        /// <summary>
        /// Replaced on each SetSource call; the background worker reads this field rather than the
        /// method argument.
        /// </summary>
        private List<ExAndroidApps> _Source;

        /// <summary>
        /// Maps appId to that app's channel combo items. SetSource rebuilds an app's list each time
        /// it meets that appId, so for a duplicate appId the later app's channels win. Entries from
        /// earlier calls stay unless their appId appears again.
        /// </summary>
        private Dictionary<long, List<JwComboBoxItem>> _ChannelSourceDic;

        public ExAutoAndroidApp()
        {
            InitializeComponent();
            this._Source = new List<ExAndroidApps>();
            this._ChannelSourceDic = new Dictionary<long, List<JwComboBoxItem>>();
            Result = new Result<ExAutoSelectedAndroidApp>();
            // These two handlers form the linkage: an app choice refills the channel list, and a
            // channel choice fills the detail boxes.
            this.JwComboBox_App.Selected += JwComboBox_App_Selected;
            this.JwComboBox_Channel.Selected += JwComboBox_Channel_Selected;
        }

        /// <summary>
        /// 选择包
        /// </summary>
        private void JwComboBox_Channel_Selected(JwComboBoxItem c)
        {
            try
            {
                // A missing or wrongly typed Tag is ignored without any message; only exceptions
                // are logged, and they are not rethrown.
                if (c == null || c.Tag == null) return;
                var value = c.Tag as ChannelPackages;
                if (value == null) return;
                ChannelSelected(value);
            }
            catch (Exception Ex)
            {
                UILogHelper.Error(Prilarix.ResourcePools.Main.ReadMessageFormatted(226), Ex);
            }
        }

        private void JwComboBox_App_Selected(JwComboBoxItem c)
        {
            try
            {
                if (c == null || c.Tag == null) return;
                var value = c.Tag as ExAndroidApps;
                if (value == null) return;
                AppSelected(value);
            }
            catch (Exception Ex)
            {
                UILogHelper.Error(Prilarix.ResourcePools.Main.ReadMessageFormatted(284), Ex);
            }
        }
        private void ShowLoading(bool c)
        {
            // Marshals onto the UI thread, because SetSource also calls this from a thread-pool
            // thread.
            InvokeHelper.Invoke(this, () =>
            {
                this.Loading.Visibility = c ? Visibility.Visible : Visibility.Collapsed;
            });
        }


        /// <summary>
        /// app联动填充渠道包
        /// </summary>
        private void AppSelected(ExAndroidApps c)
        {
            try
            {
                this.ExTextBox_AppName.Text = c.appName;
                // An empty or relative logo string leaves the logo blank, and the channel fill
                // below still runs.
                Uri logoUri;
                // A non-null absolute URI is loaded as a bitmap; any other value clears the image.
                this.Image_Logo.Source = Uri.TryCreate(c.appLogo, UriKind.Absolute, out logoUri) ? new System.Windows.Media.Imaging.BitmapImage(logoUri) : null;

                List<JwComboBoxItem> ChannelSource;
                // For an appId with no entry, TryGetValue leaves ChannelSource null, and that null
                // is passed to SetDataSource.
                this._ChannelSourceDic.TryGetValue(c.appId, out ChannelSource);


                this.JwComboBox_Channel.SetDataSource(ChannelSource);
                // Selects the first channel, so the detail boxes can follow the newly chosen app.
                this.JwComboBox_Channel.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {

                UILogHelper.Error(Prilarix.ResourcePools.Main.ReadMessageFormatted(334), Ex);
            }
        }

        /// <summary>
        /// 渠道包联动填充参数
        /// </summary>
        private void ChannelSelected(ChannelPackages c)
        {
            try
            {
                // Each box is overwritten, so a null field on the package is written straight into
                // its box.
                this.ExTextBox_DownloadUrl.Text = c.channelDownUrl;
                this.ExTextBox_DetailUrl.Text = c.channelDetail;
                this.ExTextBox_Version.Text = c.packageVersion;
                this.ExTextBox_Developer.Text = c.appDeveloper;
                this.ExTextBox_Privacy.Text = c.appPrivacyPolicyUrl;
                this.ExTextBox_Limit.Text = c.appPermissionUrl;
            }
            catch (Exception Ex)
            {

                UILogHelper.Error(Prilarix.ResourcePools.Main.ReadMessageFormatted(358), Ex);
            }
        }
        /// <summary>
        /// 设置安卓渠道包资源
        /// </summary>
        /// <param name="aSource"></param>
        /// <param name="aSelectedAppID">选中的appID</param>
        /// <param name="aChannelId">选中的渠道包Id</param>
        public void SetSource(List<ExAndroidApps> aSource, long aSelectedAppID = 0, long aChannelId = 0)
        {
            try
            {
                this._Source = aSource;
                ShowLoading(true);
                // The enclosing try/catch only covers queuing the work item; code inside the
                // lambda runs later on a pool thread.
                System.Threading.ThreadPool.QueueUserWorkItem(tmp =>
                {
                    List<JwComboBoxItem> _AppSource = new List<JwComboBoxItem>();
                    foreach (var app in this._Source)
                    {
                        var imageSourceitem = new JwComboBoxItem
                        {
                            Key = app.appId.ToString(),
                            Value = app.appName,
                            Tag = app,
                        };
                        // This dictionary is written on the pool thread and later read by
                        // AppSelected on the UI thread.
                        this._ChannelSourceDic[app.appId] = new List<JwComboBoxItem>();
                        // A null channelPackages leaves the app with an empty channel list.
                        if (app.channelPackages != null)
                        foreach (var channel in app.channelPackages)
                        {
                            this._ChannelSourceDic[app.appId].Add(new JwComboBoxItem
                            {
                                Key = channel.channelId.ToString(),
                                Value = channel.channelName,
                                Tag = channel,
                            });
                        }
                        _AppSource.Add(imageSourceitem);
                    }

                    InvokeHelper.Invoke(this, () =>
                    {

                        this.JwComboBox_App.SetDataSource(_AppSource);
                        // An id of 0 means no preselection. For example, SetSource(list) selects
                        // the first app, while SetSource(list, 42) selects the app whose key is
                        // "42".
                        if (aSelectedAppID != 0)
                        {
                            this.JwComboBox_App.SetSelectedByKey(aSelectedAppID.ToString());
                        }
                        else
                        {
                            this.JwComboBox_App.SelectedIndex = 0;
                        }

                        // This comes after the app selection step, which is the step that can
                        // refill the channel combo through AppSelected, so the channel key is
                        // looked up after that step.
                        if (aChannelId != 0)
                        {
                            this.JwComboBox_Channel.SetSelectedByKey(aChannelId.ToString());
                        }
                    });
                    // This hides the indicator through its own UI-thread dispatch, after the fill
                    // dispatch has been issued.
                    ShowLoading(false);
                });

            }
            catch (Exception Ex)
            {
                UILogHelper.Error(Prilarix.ResourcePools.Main.ReadMessageFormatted(390), Ex);
            }
        }

        /// <summary>
        /// A single Result instance is reused, and each GetValue call marks it as either Fail or
        /// Success.
        /// </summary>
        public Result<ExAutoSelectedAndroidApp> Result { get; private set; }

        public Result<ExAutoSelectedAndroidApp> GetValue()
        {
            // 1.获取选中的appID
            var appID = this.JwComboBox_App.GetSelectedKey<long>();
            // A key of 0 counts as no app chosen, and the check stops before the channel is read.
            if (appID == 0)
            {
                return this.Result.Fail(Prilarix.ResourcePools.Main.ReadMessageFormatted(412));
            }

            var appName = this.JwComboBox_App.GetSelectedValue();

            // 2.获取选中的渠道包Id
            var channelId = this.JwComboBox_Channel.GetSelectedKey<long>();
            // This gives the same zero-as-empty rule for the channel, with its own failure
            // message.
            if (channelId == 0)
            {
                return this.Result.Fail(Prilarix.ResourcePools.Main.ReadMessageFormatted(426));
            }

            // The result carries only the ids and the app name; the detail fields shown in the
            // text boxes are not included.
            var item = new ExAutoSelectedAndroidApp
            {
                appId = appID,
                AppName = appName,
                channelId = channelId,

            };
            return this.Result.Success(item);
        }

        public override IResult ResultFilter()
        {
            // This sends the popup's generic result request through the same validation as
            // GetValue.
            return GetValue();
        }

        public void SetValue(ExAutoSelectedAndroidApp data)
        {
        }

    }
    /// <summary>
    /// Holds one channel package of an app; AppSelected and ChannelSelected read it back from a
    /// combo item's Tag.
    /// </summary>
    public class ChannelPackages
    {
        public int channelId { get; set; }
        public string channelName { get; set; }
        public string channelDetail { get; set; }
        public string channelDownUrl { get; set; }
        public string channelAppName { get; set; }
        public string channelAppLogoUrl { get; set; }
        public string packageName { get; set; }
        public string packageVersion { get; set; }
        public string appDeveloper { get; set; }
        public string appPrivacyPolicyUrl { get; set; }
        public string appPermissionUrl { get; set; }
    }
}
