/*
 * Shows a source material and a target material side by side and lets the user swap the target for
 * another image or video picked from the target account. One of the two SetValue overloads must
 * run before the edit button is used, because it stores the target account, idea type and delivery
 * content that the click handler reads to choose the picker and the required material size. When
 * the user picks something, the chosen item goes into Tag and its image or thumbnail path into
 * TargetImage. The overload taking a video id looks up that video's cover file in the source
 * account's database and builds its local path.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleCopyMaterial.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyMaterial : UserControl
    {
        #region 新建创意类型、投放内容

        /// <summary>
        /// Idea type set by SetValue; it decides between the video and image picker and, through
        /// MaterialStyleHelper, the material size and orientation.
        /// </summary>
        int _IdeaType;

        /// <summary>
        /// Delivery content set by SetValue; the video branch only checks whether it equals 1,
        /// while the image branch passes the raw value on.
        /// </summary>
        int _DeliveryContent;

        #endregion 新建创意类型、投放内容

        #region 依赖属性、属性

        /// <summary>
        /// Dependency property, so the shown path can take part in WPF binding; it defaults to an
        /// empty string.
        /// </summary>
        public static readonly DependencyProperty SourceImageProperty =
            DependencyProperty.Register("SourceImage", typeof(string), typeof(ModuleCopyMaterial),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TargetImageProperty =
            DependencyProperty.Register("TargetImage", typeof(string), typeof(ModuleCopyMaterial),
                new PropertyMetadata(string.Empty));

        public string SourceImage
        {
            get { return (string)GetValue(SourceImageProperty); }
            set { SetValue(SourceImageProperty, value); }
        }

        public string TargetImage
        {
            get { return (string)GetValue(TargetImageProperty); }
            set { SetValue(TargetImageProperty, value); }
        }

        #endregion 依赖属性、属性

        #region 帐户配置
        /// <summary>
        /// 源帐户Id
        /// </summary>
        long _SourceAccountId;

        /// <summary>
        /// 目标帐户Id
        /// </summary>
        long _TargetAccountId;
        #endregion 帐户配置

        public ModuleCopyMaterial()
        {
            InitializeComponent();

            // The edit button is hooked up here in code rather than in the XAML.
            JwButton_Edit_Pic1.Click += JwButton_Edit_Click;
        }
        /// <summary>
        /// 替换图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            // Video idea types open a video picker; every other type falls through to the image
            // picker.
            if (MaterialStyleHelper.IsVideoStyle(_IdeaType))
            {
                ModuleVideoSelector moduleVideoSelector = new ModuleVideoSelector()
                {
                    Width = 727,
                    Height = 500
                };
                // Only the target account is passed, so the offered materials come from the
                // account being copied to.
                moduleVideoSelector.SetAccounts(new List<long> { _TargetAccountId },
                                                MaterialStyleHelper.IsHVideoStyle(_IdeaType),
                                                MaterialStyleHelper.GetMaterialSize(_IdeaType,
                                                                                    _DeliveryContent == 1,
                                                                                    true,
                                                                                    MaterialStyleHelper.IsHVideoStyle(_IdeaType),
                                                                                    true));
                // Single selection means only Data[0] is read below.
                moduleVideoSelector.ListView_VideoList.SelectionMode = SelectionMode.Single;
                // If the dialog is cancelled, Tag and TargetImage keep their previous values.
                if (!ShellWindow.PopupShowDialog("替换视频", moduleVideoSelector, Window.GetWindow(this)))
                    return;
                if (moduleVideoSelector.Result?.Data?.Count > 0)
                {
                    // Tag holds the whole selected video object, while the displayed path is its
                    // thumbnail.
                    this.Tag = moduleVideoSelector.Result.Data[0];
                    this.TargetImage = moduleVideoSelector.Result.Data[0].ThumbnailImagePath;
                }
            }
            else
            {
                ModuleImageSelector moduleImageSelector = new ModuleImageSelector
                {
                    Width = 727,
                    Height = 500
                };
                moduleImageSelector.SetAccounts(new List<long> { _TargetAccountId },
                                                MaterialStyleHelper.GetMaterialSize(_IdeaType, _DeliveryContent));
                // The recommended tab is hidden, so only the account's synced images can be
                // chosen.
                moduleImageSelector.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
                moduleImageSelector.ListView_SyncImageList.SelectionMode = SelectionMode.Single;
                if (!ShellWindow.PopupShowDialog("替换图片", moduleImageSelector, Window.GetWindow(this)))
                    return;
                if (moduleImageSelector.Result?.Data?.Count > 0)
                {
                    this.Tag = moduleImageSelector.Result.Data[0];
                    this.TargetImage = moduleImageSelector.Result.Data[0].Image;
                }
            }
        }
        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="sourceAccountId"></param>
        /// <param name="targetAccountId"></param>
        /// <param name="ideaType"></param>
        /// <param name="delivery"></param>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public void SetValue(long sourceAccountId, long targetAccountId, int ideaType, int delivery, string source, string target)
        {
            // Paths are stored as given; the account, type and delivery values are kept for a
            // later edit click.
            this.SourceImage = source;
            this.TargetImage = target;
            this._TargetAccountId = targetAccountId;
            this._IdeaType = ideaType;
            this._DeliveryContent = delivery;
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="sourceAccountId"></param>
        /// <param name="targetAccountId"></param>
        /// <param name="ideaType"></param>
        /// <param name="delivery"></param>
        /// <param name="source"></param>
        public void SetValue(long sourceAccountId, long targetAccountId, int ideaType, int delivery, long source)
        {
            // Queries the video's MD5 and file extensions, joined with the MD5 table, for the
            // given video id.
            Command command = BaiduFeed.Video.Select(BaiduFeed.VideosMd5.MD5,
                                                     BaiduFeed.VideosMd5.Extension,
                                                     BaiduFeed.VideosMd5.CoverExtension);
            command.WhereBuilder = BaiduFeed.Video.VideoId == source;
            // The database index is derived from the source account id, so the video must exist in
            // the source account's store.
            DataReader result = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(sourceAccountId));
            DataReaderItem? reader = null;
            // If several rows match, the last one wins; with no rows, reader stays null and the
            // path becomes empty.
            foreach (var item in result.Read())
                reader = item;
            // Cover path is the user's BaiduFeed video material folder plus MD5 and cover
            // extension, e.g. MD5 "abc" with ".jpg" gives "abc.jpg" in that folder.
            string target = reader == null ? string.Empty : System.IO.Path.Combine(Config.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video),
                                 string.Format("{0}{1}", reader.Value[BaiduFeed.VideosMd5.MD5], reader.Value[BaiduFeed.VideosMd5.CoverExtension]));
            // Source and target start out showing the same cover until the user replaces the
            // target.
            this.SourceImage = target;
            this.TargetImage = target;
            this._TargetAccountId = targetAccountId;
            this._IdeaType = ideaType;
            this._DeliveryContent = delivery;
        }
    }
}
