/*
 * Provides a popup form for an app's download settings: landing-page URL, package name, app name
 * and, for the Common app type, a quick or safe download mode. SetValue fills the text boxes from
 * an existing DownloadTypeData and stores its AppType, hiding the app picker and mode group for
 * non-Common types. The select button opens an AppSelector dialog for the account given to
 * SetAccount and copies the chosen app's link, package name and name into the form. GetValue
 * builds a fresh DownloadTypeData from the controls and checks it, and ResultFilter returns that
 * result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using EWindowResult = System.Boolean;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDownloadType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDownloadType : UserControlPopup, IResultFilter<DownloadTypeData>
    {
        /// <summary>
        /// Passed to AppSelector; stays 0 until SetAccount receives a positive id.
        /// </summary>
        private long AccountID = 0;
        /// <summary>
        /// Set only by SetValue when the data carries an app type; while null, GetValue leaves
        /// DownloadMode unset.
        /// </summary>
        private EGroupAppDownloadType? AppType { get; set; }
        /// <summary>
        /// Filled only from the last AppSelector choice, not by SetValue, so GetValue returns it as
        /// null unless an app was picked.
        /// </summary>
        private string AppName { get; set; }
        public ModuleDownloadType()
        {
            InitializeComponent();

            this.JwButton_SelectApp.Click += this.JwButton_SelectApp_Click;
        }

        private void JwButton_SelectApp_Click(object sender, RoutedEventArgs e)
        {
            AppSelector twc = new AppSelector(this.AccountID);
            EWindowResult result = ShellWindow.PopupShowDialog("选择APP", twc, Window.GetWindow(this));
            // The fields change only when the dialog returns true and the selector holds an app;
            // cancelling keeps the current text.
            if (result && twc.Result.Data != null)
            {
                this.JwTextBox_AppDownloadLink.Text = twc.Result.Data.DownloadUrl;
                this.JwTextBox_AppPackageName.Text = twc.Result.Data.PackageName;
                this.AppName = twc.Result.Data.AppName;
            }
        }
        public void SetAccount(long acc)
        {
            // Zero or negative ids are ignored and the previous account is kept.
            if (acc <= 0) return;
            this.AccountID = acc;
        }
        public Result<DownloadTypeData> Result { get; private set; } = new Result<DownloadTypeData>();
        public Result<DownloadTypeData> GetValue()
        {
            DownloadTypeData obj = new DownloadTypeData();
            if (this.AppType == EGroupAppDownloadType.Common)
            {
                // Key 1 maps to Quick and any other key to Safe; SetValue writes 1 for Quick and 0
                // otherwise, so a loaded mode reads back unchanged.
                obj.DownloadMode = (JwGroupBox_DownloadMode.GetSelectedKey<int>() == 1 ? EDownloadMode.Quick : EDownloadMode.Safe);
            }
            obj.DownloadUrl = this.JwTextBox_AppDownloadLink.Text;
            // The URL must be non-empty and pass StringHelper.IsHttpHeader; the first failing
            // check returns its message and stops.
            if (string.IsNullOrEmpty(obj.DownloadUrl) || !StringHelper.IsHttpHeader(obj.DownloadUrl))
            {
                return Result.Fail("APP落地页链接无效，需http或https开头");
            }
            if (string.IsNullOrEmpty(obj.DownloadUrl))
            {
                return Result.Fail("下载链接不能为空");
            }
            obj.AppPackageName = this.JwTextBox_AppPackageName.Text;
            if (string.IsNullOrEmpty(obj.AppPackageName))
            {
                return Result.Fail("App包名不能为空");
            }
            obj.AppName = AppName;
            return Result.Success(obj);
        }
        public void SetValue(DownloadTypeData data)
        {
            try
            {
                if (data == null)
                {
                    return;
                }
                var downloadType = data.DownloadType;
                this.JwTextBox_AppPackageName.Text = data.AppPackageName;
                this.JwTextBox_AppDownloadLink.Text = data.DownloadUrl;
                // A null AppType leaves the stored type and both controls' visibility as they
                // were.
                if (data.AppType != null)
                {
                    AppType = data.AppType;
                    if (data.AppType == EGroupAppDownloadType.Common)
                    {
                        if (data.DownloadMode != null)
                        {
                            JwGroupBox_DownloadMode.SetSelectedByKey((data.DownloadMode == EDownloadMode.Quick ? 1 : 0));
                        }
                    }
                    else
                    {
                        // Non-Common types hide the picker and mode choice, matching GetValue,
                        // which reads the mode only for Common.
                        this.JwButton_SelectApp.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_DownloadMode.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while filling are logged and not rethrown, so the form may stay partly
                // filled.
                Log.Error("加载组件内容失败", ex);
            }
        }
        /// <summary>
        /// Returns GetValue's outcome unchanged, including its failure messages.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
