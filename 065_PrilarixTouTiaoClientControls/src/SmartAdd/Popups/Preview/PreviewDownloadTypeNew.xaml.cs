/*
 * A popup form that edits a ModelPolicyObjective for one landing kind: a plain link, an iOS
 * download or an Android download. The kind is fixed in the constructor, and InitView shows or
 * hides groups of controls to match it. SetValue fills the controls from an existing model.
 * GetValue (reached through ResultFilter) reads the controls back, validates them in a fixed order
 * and returns either a failed result with a message or a success wrapping a new model. The
 * app-picker and promotion-picker buttons open nested dialogs scoped to AccId and write what the
 * user picked into the text boxes.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using System.Windows;
using System.Windows.Controls;

using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups.Preview
{
    /// <summary>
    /// PreviewDownloadTypeNew.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewDownloadTypeNew : UserControlPopup, IResultFilter<ModelPolicyObjective>
    {
        /// <summary>
        /// The landing kind that drives both which controls are visible and which branch of
        /// GetValue validates. It is set only by the constructor.
        /// </summary>
        private EBatchAddLanding _type = EBatchAddLanding.LINK;

        /// <summary>
        /// Holds the promotion last chosen in either promotion picker. It is overwritten on each
        /// confirmed pick.
        /// </summary>
        private PromotionContent _data = new PromotionContent();
        /// <summary>
        /// Account id passed to the app selector and the promotion module. It should be assigned
        /// before any picker button is clicked, or the pickers get the default 0.
        /// </summary>
        public long AccId;

        private Result<ModelPolicyObjective> _Result = new Result<ModelPolicyObjective>();
        /// <summary>
        /// InitializeComponent must run first because InitView touches the named controls. _type
        /// must be assigned before InitView, which switches on it.
        /// </summary>
        public PreviewDownloadTypeNew(EBatchAddLanding apType)
        {
            InitializeComponent();
            _type = apType;

            InitView();
        }

        /// <summary>
        /// Applies the visibility layout for _type and subscribes the button and selection
        /// handlers. SetValue repeats much of the same layout before filling the fields.
        /// </summary>
        private void InitView()
        {
            switch (_type)
            {
                case EBatchAddLanding.LINK:
                {
                    StackPanel_LandingPage.Visibility = Visibility.Visible;
                    StackPanel_DownloadLink.Visibility = Visibility.Collapsed;
                    JwGroupBox_DownloadType.Visibility = Visibility.Collapsed;
                    JwGroupBox_WebUrl.Visibility = Visibility.Collapsed;

                    break;
                }
                case EBatchAddLanding.IOS:
                {
                    // The iOS and Android layouts share the same download-type item source. LINK
                    // never sets it because that kind has no download type.
                    JwGroupBox_DownloadType.ItemsText = "landing_type.systemdownload";
                    JwGroupBox_DownloadType.Visibility = Visibility.Visible;
                    JwTextBox_SkipAppLink.Visibility = Visibility.Visible;
                    JwGroupBox_WebUrl.Visibility = Visibility.Collapsed;
                    StackPanel_DownloadLink.Visibility = Visibility.Visible;
                    JwGroupBox_LandingPage.Visibility = Visibility.Collapsed;
                    JwButton_SelectApp.Visibility = Visibility.Collapsed;
                    StackPanel_LandingPage.Visibility = Visibility.Collapsed;
                    JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
                    break;
                }
                case EBatchAddLanding.Android:
                {
                    JwGroupBox_DownloadType.ItemsText = "landing_type.systemdownload";
                    JwGroupBox_DownloadType.Visibility = Visibility.Visible;
                    JwButton_SelectApp.Visibility = Visibility.Visible;
                    StackPanel_DownloadLink.Visibility = Visibility.Visible;
                    StackPanel_LandingPage.Visibility = Visibility.Collapsed;
                    JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Visible;
                    JwGroupBox_WebUrl.Visibility = Visibility.Visible;
                    break;
                }
            }

            JwButton_SelectApp.Click += JwButton_SelectApp_Click;

            JwGroupBox_DownloadType.SelectionChanged += JwGroupBox_DownloadType_SelectionChanged;
        }

        /// <summary>
        /// Opens the app selector as a modal dialog. If the dialog is cancelled or confirmed with
        /// no app, the three app fields are left as they were. Otherwise the download link, package
        /// name and app name are replaced together.
        /// </summary>
        private void JwButton_SelectApp_Click(object sender, RoutedEventArgs e)
        {
            AppSelector selector = new AppSelector(this.AccId);

            bool result = ShellWindow.PopupShowDialog("选择App应用", selector, Window.GetWindow(this));
            if (!result)
            {
                return;
            }

            if (selector.Result.Data == null)
            {
                return;
            }

            JwTextBox_AppDownloadLink.Text = selector.Result.Data.DownloadUrl;

            JwTextBox_AppPackageName.Text = selector.Result.Data.PackageName;

            JwTextBox_AppName.Text = selector.Result.Data.AppName;
        }

        /// <summary>
        /// Only selected key 2 reveals the landing-page panel. Any other key, including a change to
        /// another option, collapses it again.
        /// </summary>
        private void JwGroupBox_DownloadType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (JwGroupBox_DownloadType.GetSelectedKey<int>() == 2)
            {
                StackPanel_LandingPage.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanel_LandingPage.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Lets the popup framework get the validated model as a plain IResult when the dialog
        /// closes.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ModelPolicyObjective> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        /// <summary>
        /// Builds a fresh model on every call and returns at the first failing check, so fields
        /// after that check are not validated. The Android order is download link, package name,
        /// app name, then web URL. iOS skips the web URL, and LINK checks only the link box.
        /// </summary>
        public Result<ModelPolicyObjective> GetValue()
        {
            var retvalue = new ModelPolicyObjective();

            if (_type == EBatchAddLanding.Android)
            {
                retvalue.AppDownloadUrl = JwTextBox_AppDownloadLink.Text;
                // The link must be non-empty and pass StringHelper.IsHttpHeader. An empty box
                // fails before the header check runs.
                if (string.IsNullOrEmpty(JwTextBox_AppDownloadLink.Text)
                    || !StringHelper.IsHttpHeader(JwTextBox_AppDownloadLink.Text))
                {
                    return Result.Fail("下载地址不正确");
                }

                if (string.IsNullOrEmpty(JwTextBox_AppPackageName.Text))
                {
                    return Result.Fail("应用包名不正确");
                }


                retvalue.AppPackageName = JwTextBox_AppPackageName.Text;

                // The bounds are inclusive. A 4-character name such as "Demo" passes, a
                // 3-character name fails, and 20 characters pass but 21 fail. AppHalfTitle is
                // copied below without any check.
                if (string.IsNullOrEmpty(JwTextBox_AppName.Text)
                    || JwTextBox_AppName.Text.Length < 4
                    || JwTextBox_AppName.Text.Length > 20)
                {
                    return Result.Fail("应用名称长度在4-20个字符");
                }

                retvalue.AppName = JwTextBox_AppName.Text;

                retvalue.AppHalfTitle = JwTextBox_AppHalfTitle.Text;

                // The web URL is required only for Android, matching InitView, which shows that
                // group only for Android.
                if (string.IsNullOrEmpty(JwTextBox_WebUrl.Text)
                    || !StringHelper.IsHttpHeader(JwTextBox_WebUrl.Text))
                {
                    return Result.Fail("网页URL地址不正确");
                }

                retvalue.WebUrl = JwTextBox_WebUrl.Text;
            }
            else if (_type == EBatchAddLanding.IOS)
            {
                if (string.IsNullOrEmpty(JwTextBox_AppDownloadLink.Text)
                    || !StringHelper.IsHttpHeader(JwTextBox_AppDownloadLink.Text))
                {
                    return Result.Fail("下载地址不正确");
                }

                retvalue.AppDownloadUrl = JwTextBox_AppDownloadLink.Text;

                if (string.IsNullOrEmpty(JwTextBox_AppPackageName.Text))
                {
                    return Result.Fail("应用包名不正确");
                }

                retvalue.AppPackageName = JwTextBox_AppPackageName.Text;

                if (string.IsNullOrEmpty(JwTextBox_AppName.Text)
                    || JwTextBox_AppName.Text.Length < 4
                    || JwTextBox_AppName.Text.Length > 20)
                {
                    return Result.Fail("应用名称长度在4-20个字符");
                }

                retvalue.AppName = JwTextBox_AppName.Text;

                retvalue.AppHalfTitle = JwTextBox_AppHalfTitle.Text;
            }
            else if (_type == EBatchAddLanding.LINK)
            {
                if (string.IsNullOrEmpty(JwTextBox_Link.Text)
                    || !StringHelper.IsHttpHeader(JwTextBox_Link.Text))
                {
                    return Result.Fail("URL地址不正确");
                }
                retvalue.LinkUrl = JwTextBox_Link.Text;
            }

            // LINK is always stored as JUMP. For the app kinds, the selected integer key is cast
            // straight to EDownloadType, so the list keys must line up with the enum values. For
            // example, key 2 becomes (EDownloadType)2.
            retvalue.DownloadType = _type == EBatchAddLanding.LINK
                ? EDownloadType.JUMP
                : (EDownloadType)JwGroupBox_DownloadType.GetSelectedKey<int>();

            // The skip link is optional. When it is empty, OpenUrl stays unset. When the type is
            // not JUMP, the box is ignored even if it holds an invalid value.
            if (retvalue.DownloadType == EDownloadType.JUMP
                && !string.IsNullOrEmpty(JwTextBox_SkipAppLink.Text))
            {
                if (!StringHelper.IsHttpHeader(JwTextBox_SkipAppLink.Text))
                {
                    return Result.Fail("跳转Scheme链接不正确");
                }

                retvalue.OpenUrl = JwTextBox_SkipAppLink.Text;
            }

            // IsChecked is a nullable bool, so an indeterminate (null) state counts as unchecked
            // and maps to APP.
            retvalue.FirstOnSystemShop = JwCheckBox_FirstOnSystemShop.IsChecked == true
                ? EDownloadMode.APP_SYSTEM
                : EDownloadMode.APP;
            return Result.Success(retvalue);
        }

        /// <summary>
        /// Restores a saved model into the form. A null model returns before any control is
        /// changed.
        /// </summary>
        public void SetValue(ModelPolicyObjective aData)
        {
            if (aData == null)
                return;

            switch (_type)
            {
                case EBatchAddLanding.LINK:
                {
                    StackPanel_LandingPage.Visibility = Visibility.Visible;
                    StackPanel_DownloadLink.Visibility = Visibility.Collapsed;
                    JwGroupBox_DownloadType.Visibility = Visibility.Collapsed;
                    JwGroupBox_WebUrl.Visibility = Visibility.Collapsed;

                    break;
                }
                case EBatchAddLanding.IOS:
                {
                    JwGroupBox_DownloadType.ItemsText = "landing_type.systemdownload";
                    JwGroupBox_DownloadType.Visibility = Visibility.Visible;
                    JwTextBox_SkipAppLink.Visibility = Visibility.Visible;
                    JwGroupBox_WebUrl.Visibility = Visibility.Collapsed;
                    StackPanel_DownloadLink.Visibility = Visibility.Visible;
                    JwGroupBox_LandingPage.Visibility = Visibility.Collapsed;
                    JwButton_SelectApp.Visibility = Visibility.Collapsed;
                    JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
                    break;
                }
                case EBatchAddLanding.Android:
                {
                    JwGroupBox_DownloadType.ItemsText = "landing_type.systemdownload";
                    JwGroupBox_DownloadType.Visibility = Visibility.Visible;
                    JwButton_SelectApp.Visibility = Visibility.Visible;
                    StackPanel_DownloadLink.Visibility = Visibility.Visible;
                    StackPanel_LandingPage.Visibility = Visibility.Collapsed;
                    JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Visible;
                    JwGroupBox_WebUrl.Visibility = Visibility.Visible;
                    break;
                }
            }

            // The enum value is cast back to an int key, the reverse of the cast in GetValue.
            // Every text box is filled whatever the kind, so fields hidden for this kind still
            // keep their values.
            JwGroupBox_DownloadType.SetSelectedByKey<int>((int)aData.DownloadType);
            JwTextBox_AppDownloadLink.Text = aData.AppDownloadUrl;
            JwCheckBox_FirstOnSystemShop.IsChecked = aData.FirstOnSystemShop == EDownloadMode.APP_SYSTEM;
            JwTextBox_AppPackageName.Text = aData.AppPackageName;
            JwTextBox_Link.Text = aData.LinkUrl;
            JwTextBox_SkipAppLink.Text = aData.OpenUrl;
            JwTextBox_WebUrl.Text = aData.WebUrl;
            JwTextBox_AppName.Text = aData.AppName;
            JwTextBox_AppHalfTitle.Text = aData.AppHalfTitle;
        }
        /// <summary>
        /// 下载链接落地页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_AppUrl_Click(object sender, RoutedEventArgs e)
        {
            // Opens the promotion module for AccId. On confirm, it stores the chosen promotion and
            // writes a link built from its ExternalId into the web URL box.
            var contentModule = new Controls.Modules.ModuleSelectPromotion(null);
            contentModule.SetAccount(AccId);
            bool? result = ShellWindow.PopupShowDialog("免费工具", contentModule, Window.GetWindow(this));
            if (result == true)
            {
                _data = contentModule.Result.Data;

                // Only ExternalId varies. The rest of the template, including the %toutiaovid%
                // token, is written literally.
                JwTextBox_WebUrl.Text = $"orange://toutiao/promotion?id={_data.ExternalId}&k=%toutiaovid%";
            }
        }

        /// <summary>
        /// Same picker flow as the handler above, but the generated link goes into the LINK kind's
        /// URL box, which GetValue validates with IsHttpHeader.
        /// </summary>
        private void JwButton_WebUrl_Click(object sender, RoutedEventArgs e)
        {
            var contentModule = new Controls.Modules.ModuleSelectPromotion(null);
            contentModule.SetAccount(AccId);
            bool? result = ShellWindow.PopupShowDialog("网页URL", contentModule, Window.GetWindow(this));
            if (result == true)
            {
                _data = contentModule.Result.Data;

                JwTextBox_Link.Text = $"orange://toutiao/promotion?id={_data.ExternalId}&k=%toutiaovid%";
            }
        }
    }
}
