/*
 * A popup control that lays out a source creative (idea) next to the copy it will become in a
 * target account and plan, lets the user edit the copy's title, source string, video and cover
 * image, and builds the IdeaEdit to submit. SetValue takes the source idea and loads its
 * thumbnails on a worker thread. CopyPlan then looks up the target plan for an idea with the same
 * title and for a video whose Md5 matches. LoadCopy fills the target fields and one status icon
 * per field. GetValue, reached through ResultFilter, reads those icons' Tag states on the UI
 * thread, uploads the cover images to the target account and returns the new IdeaEdit.
 * SourceAccountId and TarAccountId are set by the caller and must be in place before SetValue and
 * CopyPlan run.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Thumbnail;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Prilarix.HuiChuan.Bll;
using static QuaveNor.Ellanix.Cloud;
using MFileItem = Prilarix.LanmeNia.MFileItem;
using EIdType = QuaveNor.Feed.Lanmenia.EIdType;
using MFileInfo = QuaveNor.MFileInfo;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleCopyIdea.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyIdea : UserControlPopup, IResultFilter<IdeaEdit>
    {
        /// <summary>
        /// The source idea given to SetValue; CopyPlan and GetValue dereference it, so SetValue
        /// must run before either of them.
        /// </summary>
        private IdeaEdit m_IdeaData;

        /// <summary>
        /// Account used to look up the source video and image files in SetValue, CopyPlan and
        /// GetValue.
        /// </summary>
        public long SourceAccountId { get; set; }

        public long SourcePlanId { get; set; }

        /// <summary>
        /// Used only when the source has no video, so that GetValue re-reads this idea through
        /// UploadImage.
        /// </summary>
        public long SourceIdeaId { get; set; }

        public string SourceIdeaStr { get; set; }

        /// <summary>
        /// Filled from the source content in SetValue; CopyPlan passes it to FindIdeaByTitle to
        /// detect a duplicate title in the target plan.
        /// </summary>
        public string SourceIdeaTitle { get; set; }

        public string SourceVideoName { get; set; }

        public long SourceVideoId { get; set; }

        public EIdeaStyle IdeaStyle { get; set; }

        /// <summary>
        /// While this is zero or negative, the checkbox handler returns at once, so toggling the
        /// checkbox changes neither the icons nor IsPublishChecked.
        /// </summary>
        public long TarAccountId { get; set; }

        public long TarGroupId { get; set; }

        public long TarPlanId { get; set; }

        /// <summary>
        /// Set by CopyPlan from the title lookup; a value above zero makes GetValue return success
        /// with no data.
        /// </summary>
        public long TarIdeaId { get; set; }

        public string TarVideoName { get; set; }

        public long TarVideoId { get; set; }

        /// <summary>
        /// Starts as the source idea's image URL in SetValue and is replaced by the uploaded URL in
        /// GetValue or UploadImage.
        /// </summary>
        public string TarPic1Url { get; set; }

        public string TarPic2Url { get; set; }

        public string TarPic3Url { get; set; }

        /// <summary>
        /// One Result instance is reused, so every Success or Fail call in this class goes to the
        /// same object.
        /// </summary>
        public Result<IdeaEdit> Result { get; private set; }
        /// <summary>
        /// Becomes true only in SetPublisState, for the Sucessed and Warn states.
        /// </summary>
        public bool IsPublish { get; set; }
        /// <summary>
        /// Tracks the idea checkbox once a target account exists; the constructor starts it as
        /// true.
        /// </summary>
        public bool IsPublishChecked { get; set; }


        /// <summary>
        /// Raised from inside the thread-pool delegate in SetValue, after the source file lookups.
        /// </summary>
        public event Action CompleteEvent;


        /// <summary>
        /// Result is created before InitializeComponent. Expanded and Collapsed share one handler,
        /// and Checked and Unchecked share another; each handler reads the current control state
        /// instead of relying on which event fired.
        /// </summary>
        public ModuleCopyIdea()
        {
            Result = new Result<IdeaEdit>();
            InitializeComponent();
            Expander_Idea.Expanded += Expander_Expanded;
            Expander_Idea.Collapsed += Expander_Expanded;
            JwButton_Edit_Idea.Click += new System.Windows.RoutedEventHandler(this.JwButton_Edit_Idea_Click);
            JwButton_Edit_Video.Click += new System.Windows.RoutedEventHandler(this.JwButton_Edit_Video_Click);
            JwButton_Edit_Pic1.Click += new System.Windows.RoutedEventHandler(this.JwButton_Edit_Pic1_Click);
            JwButton_Edit_SourceStr.Click += new System.Windows.RoutedEventHandler(this.JwButton_Edit_SourceStr_Click);
            JwCheckBox_Idea.Unchecked += new System.Windows.RoutedEventHandler(JwCheckBox_Idea_Checked);
            JwCheckBox_Idea.Checked += new System.Windows.RoutedEventHandler(JwCheckBox_Idea_Checked);
            IsPublishChecked = true;

        }

        private void JwCheckBox_Idea_Checked(object a, System.Windows.RoutedEventArgs b)
        {
            if (TarAccountId <= 0)
            {
                return;
            }

            // A null IsChecked counts as unchecked, so the icons and edit buttons are hidden.
            var t_Check = JwCheckBox_Idea.IsChecked.GetValueOrDefault();
            IsPublishChecked = t_Check;
            Visibility t_StateVisib = Visibility.Visible;
            if (!t_Check)
            {
                t_StateVisib = Visibility.Hidden;
            }
            // Hidden rather than Collapsed, so the row keeps its layout when the icons disappear.
            this.Image_State_IdeaTitle.Visibility = t_StateVisib;
            this.Image_State_Pic1.Visibility = t_StateVisib;
            this.Image_State_Video.Visibility = t_StateVisib;
            this.Image_State_SourceStr.Visibility = t_StateVisib;
            SetEditBtn(t_Check);

        }

        private void Expander_Expanded(object a, RoutedEventArgs b)
        {
            // The child panel is shown only while the expander is closed, which is the inverse of
            // the usual expander behaviour.
            if (Expander_Idea.IsExpanded)
            {
                StackPanel_Child.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Child.Visibility = Visibility.Visible;
            }

        }
        /// <summary>
        /// 点击编辑 标题
        /// </summary>
        private void JwButton_Edit_Idea_Click(object a, RoutedEventArgs b)
        {
            var t_ModuleIdeaTitle = new ModuleIdeaTitle();
            t_ModuleIdeaTitle.Width = 400;
            // The title picker is scoped to the target account, not the source account.
            t_ModuleIdeaTitle.SetAccount(TarAccountId, "");
            t_ModuleIdeaTitle.SetValue(new Prilarix.Common.KeyValueItem() { Value = this.JwTextBlock_Target_IdeaTitle.Text });
            if (ShellWindow.PopupShowDialog("", t_ModuleIdeaTitle, Window.GetWindow(this)))
            {
                var t_KeyVal = t_ModuleIdeaTitle.Result.Data;
                this.JwTextBlock_Target_IdeaTitle.Text = t_KeyVal.Value;
                // The Tag keeps the key chosen in the dialog; GetValue parses it as a long and
                // uses it as Wildcards, so a non-numeric key becomes 0 and Wildcards is null.
                this.JwTextBlock_Target_IdeaTitle.Tag = t_KeyVal.Key;
            }
        }
        /// <summary>
        /// 点击编辑 来源标识
        /// </summary>
        private void JwButton_Edit_SourceStr_Click(object a, RoutedEventArgs b)
        {
            var t_ModuleName = new ModuleName();
            t_ModuleName.SetTipName("来源标识", 16, false, true, "是否应用到当前账户下所有未发布的创意?");
            t_ModuleName.SetValue(this.JwTextBlock_Target_SourceStr.Text);
            if (ShellWindow.PopupShowDialog("编辑来源标识", t_ModuleName, Window.GetWindow(this)))
            {
                this.JwTextBlock_Target_SourceStr.Text = t_ModuleName.GetValue().Data;
                // When the dialog's AllSet box is ticked, the new text is also passed to
                // ModuleCopy.updateIdeaSourceStr in addition to this row.
                if (true == t_ModuleName.JwCheckBox_AllSet.IsChecked)
                {
                    ModuleCopy.updateIdeaSourceStr(this.JwTextBlock_Target_SourceStr.Text);
                }
            }

        }
        /// <summary>
        /// 点击编辑 视频
        /// </summary>
        private void JwButton_Edit_Video_Click(object a, RoutedEventArgs b)
        {
            var t_ModuleVideoSelector = new ModuleVideoSelector();
            t_ModuleVideoSelector.Width = 600;
            t_ModuleVideoSelector.Height = 500;
            // Only the target account's videos are offered; the flag passed is true only for
            // BannerVideo, and the size list is empty.
            t_ModuleVideoSelector.SetAccounts(new List<long>() { TarAccountId }, IdeaStyle == EIdeaStyle.BannerVideo, new List<System.Windows.Size>(), false);

            if (ShellWindow.PopupShowDialog("修改视频"
                , t_ModuleVideoSelector
                , System.Windows.Window.GetWindow(this)))
            {

                var t_FItem = t_ModuleVideoSelector.Result.Data;
                if (t_FItem == null || t_FItem.Count == 0)
                {
                    return;
                }

                // Each selected item is matched to the target account's video by Md5 and
                // overwrites the same target fields, so the last match wins. The handler returns
                // at the first item with no match and keeps whatever earlier items already set.
                foreach (var item in t_FItem)
                {
                    var t_Video = BIdea.GetVideoFileItem(TarAccountId, item.Md5);
                    if (t_Video == null)
                    {
                        return;
                    }

                    // This Tag holds the target video id that GetValue reads as VideoId.
                    this.JwTextBlock_Target_Video.Tag = t_Video.Id;
                    this.Image_Target_Video.Source = ImageHelper.GetBitmapImage(item.ThumbnailImagePath);
                    this.Image_Target_Video.DataContext = item;
                    this.Image_Target_Video.ToolTip = item.VideoName;
                    // Marking the icon Sucessed is what lets the video check in GetValue pass
                    // after a manual pick.
                    SetPublishStateVisib(this.Image_State_Video, ECopyLocalStatus.Sucessed);

                }
            }
        }

        /// <summary>
        /// 点击编辑 图片
        /// </summary>
        private void JwButton_Edit_Pic1_Click(object a, RoutedEventArgs b)
        {
            // Only one required size is offered: 640x360 for BannerVideo and 720x1280 for every
            // other style.
            var t_Sizes = new List<QuaveNor.Thumbnail.Size>() { IdeaStyle == EIdeaStyle.BannerVideo ? new QuaveNor.Thumbnail.Size(640, 360) : new QuaveNor.Thumbnail.Size(720, 1280) };
            var uc = new ModuleImageSelector();
            uc.Width = 600;
            uc.Height = 500;
            uc.SetAccounts(new List<long>() { TarAccountId }, t_Sizes);

            if (!ShellWindow.PopupShowDialog("修改图片", uc, System.Windows.Window.GetWindow(this)))
            {
                return;
            }
            List<ImageSelectorItem> t_FItem = uc.Result.Data;
            if (t_FItem == null || t_FItem.Count == 0)
            {
                return;
            }
            // Only the first selected image is used. Its path goes into the Tag, which GetValue
            // uploads when the source has a video.
            JwTextBlock_Target_Pic1.Tag = t_FItem[0].Image;
            Image_Target_Pic1.Source = ImageHelper.GetBitmapImage(t_FItem[0].Image);
            Image_Target_Pic1.DataContext = t_FItem;
            SetPublishStateVisib(this.Image_State_Pic1, ECopyLocalStatus.Sucessed);
        }

        /// <summary>
        /// Closing the popup through the result filter runs the full validation and upload in
        /// GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        private void SetEditBtn(bool visiable)
        {
            // Hidden rather than Collapsed keeps the buttons' space in the layout.
            var t_V = visiable ? Visibility.Visible : Visibility.Hidden;
            this.JwButton_Edit_Idea.Visibility = t_V;
            this.JwButton_Edit_SourceStr.Visibility = t_V;
            this.JwButton_Edit_Video.Visibility = t_V;
            this.JwButton_Edit_Pic1.Visibility = t_V;
        }

        /// <summary>
        /// The edit buttons stay hidden until CopyPlan enables them. The source title and source
        /// string are shown at once, and the file lookups run on a worker thread.
        /// </summary>
        public void SetValue(IdeaEdit data)
        {
            this.m_IdeaData = data;
            SetEditBtn(false);
            IdeaStyle = (EIdeaStyle)data.Style;
            // A None style is treated as SplashScreen, so it takes the SplashScreen branch below.
            if (IdeaStyle == EIdeaStyle.None)
            {
                IdeaStyle = EIdeaStyle.SplashScreen;
            }
            // Image and FeedVideo styles show the source-string row and hide the expander.
            // TextFeedVideo also hides the source-string row. The two video styles set the header
            // labels. Any other style hides the video panel.
            switch (IdeaStyle)
            {
                case EIdeaStyle.MaterialImage:
                case EIdeaStyle.FeedImage:
                case EIdeaStyle.BannerImage:
                case EIdeaStyle.FeedVideo:
                    this.DockPanel_SourceStr.Visibility = Visibility.Visible;
                    this.StackPanel_Child.Visibility = Visibility.Collapsed;
                    this.Expander_Idea.Visibility = Visibility.Hidden;
                    break;
                case EIdeaStyle.TextFeedVideo:
                    this.DockPanel_SourceStr.Visibility = Visibility.Collapsed;
                    this.StackPanel_Child.Visibility = Visibility.Collapsed;
                    this.Expander_Idea.Visibility = Visibility.Hidden;
                    break;
                case EIdeaStyle.BannerVideo:
                    this.JwTextBlock_Header_Video.Text = "首帧视频";
                    this.JwTextBlock_Header_Pic1.Text = "视频贴片";
                    StackPanel_Child.Visibility = Visibility.Visible;
                    break;
                case EIdeaStyle.SplashScreen:
                    this.JwTextBlock_Header_Video.Text = "插屏视频";
                    this.JwTextBlock_Header_Pic1.Text = "视频贴片";
                    StackPanel_Child.Visibility = Visibility.Visible;
                    break;
                default:
                    DockPanel_Video.Visibility = Visibility.Collapsed;
                    break;
            }
            this.JwTextBlock_Source_IdeaTitle.Text = data.Content.Title;
            this.JwTextBlock_Source_SourceStr.Text = data.Content.Source;
            this.SourceIdeaTitle = data.Content.Title;
            this.SourceIdeaStr = data.Content.Source;

            // The clear-and-tag step uses Invoke, so the target fields are reset before the
            // background lookups continue.
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    this.ClearPublishState();
                    this.JwTextBlock_Target_IdeaTitle.Tag = data.Wildcards;
                }, this);

                // A null VideoId becomes 0, which skips the video lookup below and, later, sends
                // GetValue down the UploadImage path.
                SourceVideoId = data.VideoId.GetValueOrDefault();
                // The target URLs start as copies of the source URLs; when one is not replaced
                // later, the source URL is submitted as it is.
                TarPic1Url = data.Content.Pic1Img;
                TarPic2Url = data.Content.Pic2Img;
                TarPic3Url = data.Content.Pic3Img;


                BitmapImage t_VideoImg = null;
                BitmapImage t_VideoFaceImg = null;
                if (SourceVideoId > 0)
                {
                    // Pic1Img is looked up as a local image file of the source account, and its
                    // full path supplies the source cover thumbnail.
                    var t_mpItem = Bll.BIdea.GetImageFileItem(SourceAccountId, TarPic1Url);
                    if (t_mpItem != null) t_VideoFaceImg = ImageHelper.GetBitmapImage(t_mpItem.FileFullFile);
                    var t_VItem = BIdea.GetVideoFileItem(SourceAccountId, SourceVideoId);
                    if (t_VItem != null)
                    {
                        SourceVideoName = t_VItem.Name;
                        t_VideoImg = ImageHelper.GetBitmapImage(t_VItem.ThumbnailImagePath);
                    }
                }

                InvokeHelper.BeginInvoke(() =>
                {

                    // The labels are built from the header text set in the style switch; for
                    // example, the header "插屏视频" gives "原插屏视频".
                    this.JwTextBlock_Source_Video.Text = "原" + this.JwTextBlock_Header_Video.Text;
                    this.JwTextBlock_Source_Pic1.Text = "原" + this.JwTextBlock_Header_Video.Text + "贴片";
                    this.Image_Source_Video.Source = t_VideoImg;
                    this.Image_Source_Video.ToolTip = SourceVideoName;
                    this.Image_Source_Pic1.Source = t_VideoFaceImg;
                });

                CompleteEvent?.Invoke();
            });

        }
        /// <summary>
        /// Clears the target texts and hides the four status icons; the icons' Tag and Source
        /// values are not touched here.
        /// </summary>
        private void ClearPublishState()
        {
            this.Image_State_SourceStr.Visibility = Visibility.Hidden;
            this.JwTextBlock_Target_SourceStr.Text = "";
            this.Image_State_IdeaTitle.Visibility = Visibility.Hidden;
            this.JwTextBlock_Publish_IdeaTitle.Text = "";
            this.JwTextBlock_Target_IdeaTitle.Text = "";
            this.Image_State_Video.Visibility = Visibility.Hidden;
            this.JwTextBlock_Target_Video.Text = "";
            this.Image_State_Pic1.Visibility = Visibility.Hidden;
            this.JwTextBlock_Target_Pic1.Text = "";
        }
        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="planId"></param>
        // ModuleCopyPlan's call when its target plan changes: as CopyPlan.
        internal void CopyToPlan(long planId) => CopyPlan(planId);

        /// <summary>
        /// The edit buttons are enabled as soon as a plan is chosen. The lookups run on a worker,
        /// and the results go to LoadCopy on the UI thread.
        /// </summary>
        internal void CopyPlan(long planId)
        {
            this.SetEditBtn(true);
            this.TarPlanId = planId;
            ThreadPoolHelper.Work(() =>
            {
                // A result above zero means the target plan already has an idea with this title.
                this.TarIdeaId = BIdea.FindIdeaByTitle(TarAccountId, TarPlanId, SourceIdeaTitle);
                QuaveNor.Feed.Lanmenia.Model.VideoFileInfo t_TarVideoInfo = null;
                MFileItem t_SourceVideoFaceImage = null;
                if (this.SourceVideoId > 0)
                {
                    var t_SourceVideoInfo = Prilarix.HuiChuan.Bll.BIdea.GetVideoFileItem(SourceAccountId, this.SourceVideoId);
                    // Without a source video record or its Md5, both lookups are skipped, so
                    // LoadCopy marks the video and the cover as Falied.
                    if (t_SourceVideoInfo != null && !string.IsNullOrEmpty(t_SourceVideoInfo.Md5))
                    {
                        t_TarVideoInfo = Prilarix.HuiChuan.Bll.BIdea.GetVideoFileItem(TarAccountId, t_SourceVideoInfo.Md5);
                        // The cover comes from the source account's files and is fetched whether
                        // or not a matching target video was found.
                        t_SourceVideoFaceImage = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(SourceAccountId, this.m_IdeaData.Content.Pic1Img);
                    }
                }

                InvokeHelper.BeginInvoke(() =>
                {
                    this.LoadCopy(this.TarIdeaId, t_TarVideoInfo, t_SourceVideoFaceImage);
                }, this);
            }, "");
        }

        /// <summary>
        /// 加载拷贝数据
        /// </summary>
        /// <param name="tarIdeaId"></param>
        /// <param name="tarVideoInfo"></param>
        /// <param name="sourceVideoFaceImage"></param>
        private void LoadCopy(long tarIdeaId, QuaveNor.Feed.Lanmenia.Model.VideoFileInfo tarVideoInfo, MFileItem sourceVideoFaceImage)
        {
            // Each row gets a text and a status icon; the icon state is what GetValue later
            // checks.
            var t_State = ECopyLocalStatus.None;
            string t_Des = string.Empty;

            //---- 来源标识
            this.JwTextBlock_Target_SourceStr.Text = SourceIdeaStr;
            // The source string always starts as Sucessed. SetPublishStateVisib replaces the empty
            // description with its success text.
            SetPublishStateVisib(this.Image_State_SourceStr, ECopyLocalStatus.Sucessed, t_Des);

            //---- 创意名称
            if (tarIdeaId > 0)
            {
                // A duplicate title is only a warning; GetValue then returns no data for this
                // idea, as the tooltip says.
                t_State = ECopyLocalStatus.Warn;
                t_Des = "当前时间段已经存在相同标题的创意，修改成功后将跳过这条数据";
            }
            else
            {
                t_State = ECopyLocalStatus.Sucessed;
            }
            this.JwTextBlock_Target_IdeaTitle.Text = this.SourceIdeaTitle;
            SetPublishStateVisib(this.Image_State_IdeaTitle, t_State, t_Des);
            // The description is cleared so the title warning does not carry over to the video
            // row.
            t_Des = string.Empty;

            //----- 插屏视频
            this.JwTextBlock_Target_Video.Text = "指定" + this.JwTextBlock_Header_Video.Text;
            if (tarVideoInfo != null)
            {
                t_State = ECopyLocalStatus.Sucessed;
                // The target video id kept in this Tag becomes VideoId in GetValue; on failure it
                // is nulled, which parses to 0.
                this.JwTextBlock_Target_Video.Tag = tarVideoInfo.Id;
                this.Image_Target_Video.Source = ImageHelper.GetBitmapImage(tarVideoInfo.ThumbnailImagePath);
                this.Image_Target_Video.ToolTip = tarVideoInfo.Name;
            }
            else
            {
                this.Image_Target_Video.Source = null;
                this.JwTextBlock_Target_Video.Tag = null;
                this.Image_Target_Video.ToolTip = null;
                t_State = ECopyLocalStatus.Falied;
                t_Des = "当前账户没有找到此视频文件";
            }

            SetPublishStateVisib(this.Image_State_Video, t_State, t_Des);

            //------- 插屏视频 贴片
            this.JwTextBlock_Target_Pic1.Text = "指定" + this.JwTextBlock_Header_Video.Text + "贴片";
            t_Des = string.Empty;
            // The Tag keeps the local file path of the source cover, which GetValue uploads to the
            // target account.
            if (sourceVideoFaceImage != null)
            {
                t_State = ECopyLocalStatus.Sucessed;
                this.Image_Target_Pic1.Source = ImageHelper.GetBitmapImage(sourceVideoFaceImage.FileFullFile);
                this.JwTextBlock_Target_Pic1.Tag = sourceVideoFaceImage.FileFullFile;
            }
            else
            {
                this.JwTextBlock_Target_Pic1.Tag = null;
                this.Image_Target_Pic1.Source = null;
                t_State = ECopyLocalStatus.Falied;
                t_Des = "当前账户没有此图片素材";
            }

            SetPublishStateVisib(this.Image_State_Pic1, t_State, t_Des);
        }

        /// <summary>
        /// Reports the outcome of publishing. Sucessed and Warn both set IsPublish, replace des
        /// with the success text, disable the checkbox and hide the edit buttons so the row can no
        /// longer be edited. Falied shows red text and keeps the caller's des. Any other state
        /// clears the text.
        /// </summary>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            InvokeHelper.BeginInvoke(() =>
            {
                var t_Str = string.Empty;
                System.Windows.Media.Brush t_Brush = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        t_Str = "发布成功";
                        t_Brush = new SolidColorBrush(Colors.Green);
                        IsPublish = true;
                        des = "创意发布成功.";
                        this.JwCheckBox_Idea.IsEnabled = false;
                        this.SetEditBtn(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        IsPublish = true;
                        t_Str = "发布成功";
                        t_Brush = new SolidColorBrush(Colors.Black);
                        des = "创意发布成功.";
                        this.JwCheckBox_Idea.IsEnabled = false;
                        this.SetEditBtn(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        t_Str = "发布失败";
                        t_Brush = new SolidColorBrush(Colors.Red);
                        break;
                    default:
                        t_Str = "";
                        break;
                }

                this.JwTextBlock_Publish_IdeaTitle.Foreground = t_Brush;
                this.JwTextBlock_Publish_IdeaTitle.Text = t_Str;
                // The state is also stored on the label's Tag, beside the text and tooltip.
                this.JwTextBlock_Publish_IdeaTitle.Tag = state;
                this.JwTextBlock_Publish_IdeaTitle.ToolTip = des;
            }, this.JwTextBlock_Publish_IdeaTitle);
        }

        /// <summary>
        /// 发布状态
        /// </summary>
        /// <param name="stateControl"></param>
        /// <param name="state"></param>
        /// <param name="des"></param>
        private void SetPublishStateVisib(System.Windows.Controls.Image stateControl, ECopyLocalStatus state, string des = "")
        {
            // Every call makes the icon visible. The None state leaves the icon's previous Source
            // in place, and Sucessed replaces des with "数据发布成功.".
            InvokeHelper.BeginInvoke(() =>
            {
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        des = "数据发布成功.";
                        stateControl.Source = ModuleCopy.ImageFinishBrush;
                        break;
                    case ECopyLocalStatus.Warn:
                        stateControl.Source = ModuleCopy.ImageWarnBrush;
                        break;
                    case ECopyLocalStatus.Falied:
                        stateControl.Source = ModuleCopy.ImageErroBrush;
                        break;
                }
                stateControl.Visibility = Visibility.Visible;
                // GetValue reads this Tag through MyConvert.ToInt; only Sucessed and Warn let the
                // copy continue.
                stateControl.Tag = state;
                if (string.IsNullOrEmpty(des))
                {
                    stateControl.ToolTip = null;
                }
                stateControl.ToolTip = des;
            }, stateControl);

        }


        /// <summary>
        /// 上传账户内所有未提交创意至对标账户
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="sourceIdeaId"></param>
        /// <returns></returns>
        public Result<IdeaEdit> UploadImage(long accountId, long sourceIdeaId)
        {
            // Re-reads the source idea from the service, uploads its non-empty images to the
            // target account and maps the returned URLs back onto the Tar picture properties.
            var t_IdeaList = QuaveNor.Feed.Lanmenia.Idea.List(accountId, new long[1] { sourceIdeaId }, EIdType.Feed);
            if (t_IdeaList.Status != 0)
            {
                var t_error = "拉去数据失败";
                // Only the first failure's message and code are added to the error text.
                if (t_IdeaList.Fails != null && t_IdeaList.Fails.Length != 0)
                {
                    t_error += "，错误信息：" + t_IdeaList.Fails[0].Message + "，错误代码：" + t_IdeaList.Fails[0].Code + "。";
                }
                return this.Result.Fail(t_error);
            }
            if (t_IdeaList.Datas == null || t_IdeaList.Datas.Length == 0)
            {
                return this.Result.Fail("没有数据需要上传");
            }

            var t_Img = new List<string>();
            // The flags record which slots had an image because t_Img is compacted. For example,
            // with Pic1 and Pic3 set and Pic2 empty, Data[0] maps to Pic1 and Data[1] maps to
            // Pic3, while TarPic2Url keeps its earlier value.
            var t_ImgIsImg1 = false;
            if (!string.IsNullOrEmpty(t_IdeaList.Datas[0].Content.Pic1Img))
            {
                t_Img.Add(t_IdeaList.Datas[0].Content.Pic1Img);
                t_ImgIsImg1 = true;
            }
            var t_ImgIsImg2 = false;
            if (!string.IsNullOrEmpty(t_IdeaList.Datas[0].Content.Pic2Img))
            {
                t_Img.Add(t_IdeaList.Datas[0].Content.Pic2Img);
                t_ImgIsImg2 = true;
            }
            var t_ImgIsImg3 = false;
            if (!string.IsNullOrEmpty(t_IdeaList.Datas[0].Content.Pic3Img))
            {
                t_Img.Add(t_IdeaList.Datas[0].Content.Pic3Img);
                t_ImgIsImg3 = true;
            }
            var t_NewImg = BIdea.UploadImageInfo(TarAccountId, t_Img.ToArray());
            if (t_NewImg.Status != 0)
            {
                var t_error = "上传图片失败";
                if (t_NewImg.Fails != null && t_NewImg.Fails.Length != 0)
                {
                    t_error += "，错误信息：" + t_NewImg.Fails[0].Message + "，错误代码：" + t_NewImg.Fails[0].Code + "。";
                }
                return this.Result.Fail(t_error);
            }

            var t_Data = t_NewImg.Datas;
            var t_Idx = 0;
            // The length checks mean that if fewer URLs come back than were sent, the remaining
            // slots keep their earlier values instead of throwing.
            if (t_ImgIsImg1 && t_Data.Length > t_Idx)
            {
                this.TarPic1Url = t_Data[t_Idx++].HcImageUrl;
            }
            if (t_ImgIsImg2 && t_Data.Length > t_Idx)
            {
                this.TarPic2Url = t_Data[t_Idx++].HcImageUrl;
            }
            if (t_ImgIsImg3 && t_Data.Length > t_Idx)
            {
                this.TarPic3Url = t_Data[t_Idx++].HcImageUrl;
            }
            return this.Result.Success();
        }

        public Result<IdeaEdit> GetValue()
        {
            // A same-title idea already exists in the target plan, so success is returned with
            // null data and nothing is uploaded.
            if (TarIdeaId > 0)
                return this.Result.Success(null);
            string erroMsg = string.Empty, videoImagePath = string.Empty;
            long tarvideoId = 0, packwordId = 0;
            string ideaTitleName = string.Empty;
            string sourcestr = string.Empty;
            // The UI reads run inside this delegate; each return in it leaves only the delegate,
            // so erroMsg is checked after it.
            InvokeHelper.Invoke(() =>
            {

                sourcestr = this.JwTextBlock_Target_SourceStr.Text;
                ideaTitleName = StringHelper.ReplaceSpecialChar(this.JwTextBlock_Target_IdeaTitle.Text);

                // A missing or non-numeric Tag converts to 0, which fails the check, so a title
                // row never filled by LoadCopy blocks the copy.
                var t_State = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(Image_State_IdeaTitle.Tag, 0);
                if (!(ECopyLocalStatus.Sucessed == t_State || ECopyLocalStatus.Warn == t_State))
                {
                    erroMsg = "复制【" + ideaTitleName + "】出错，错误信息：" + this.Image_State_IdeaTitle.ToolTip?.ToString();
                    return;
                }
                else
                {
                    // The video and cover checks apply only to the four video styles; image styles
                    // go straight to the title's Wildcards key.
                    if (!string.IsNullOrEmpty(this.SourceVideoId.ToString())
                    && (this.m_IdeaData.Style == (Int32)EIdeaStyle.SplashScreen
                    || this.m_IdeaData.Style == (Int32)EIdeaStyle.BannerVideo
                    || this.m_IdeaData.Style == (Int32)EIdeaStyle.FeedVideo
                    || this.m_IdeaData.Style == (Int32)EIdeaStyle.TextFeedVideo
                    )
                    )
                    {
                        //---------logic  检查目标创意视频状态
                        t_State = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(Image_State_Video.Tag, 0);
                        if (!(ECopyLocalStatus.Sucessed == t_State || ECopyLocalStatus.Warn == t_State))
                        {
                            erroMsg = "复制【" + ideaTitleName + "】，" + this.JwTextBlock_Header_Video.Text + "出错，错误信息：" + this.Image_State_Video.ToolTip?.ToString();
                            return;
                        }

                        t_State = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(Image_State_Pic1.Tag, 0);
                        if (!(ECopyLocalStatus.Sucessed == t_State || ECopyLocalStatus.Warn == t_State))
                        {
                            erroMsg = "复制【" + ideaTitleName + "】，" + this.JwTextBlock_Header_Pic1.Text + "出错，错误信息：" + this.Image_State_Pic1.ToolTip?.ToString();
                            return;
                        }
                        tarvideoId = Prilarix.Common.MyConvert.ToLong(this.JwTextBlock_Target_Video.Tag, 0);
                        if (this.JwTextBlock_Target_Pic1.Tag != null)
                        {
                            videoImagePath = this.JwTextBlock_Target_Pic1.Tag.ToString();
                        }
                        // A target video without any picture URL is rejected before any upload is
                        // tried.
                        if (tarvideoId > 0 && string.IsNullOrEmpty(this.TarPic1Url))
                        {
                            erroMsg = "复制【" + ideaTitleName + "】，" + this.JwTextBlock_Header_Pic1.Text + "封面空，请重新上传图片";
                            return;
                        }
                    }
                }

                packwordId = Prilarix.Common.MyConvert.ToLong(this.JwTextBlock_Target_IdeaTitle.Tag, 0);
            }, this.JwTextBlock_Target_IdeaTitle);

            if (!string.IsNullOrEmpty(erroMsg))
            {
                return this.Result.Fail(erroMsg);
            }



            // With a source video, the cover's local file is uploaded and replaces TarPic1Url.
            // Without one, the images are fetched from the service and uploaded again through
            // UploadImage.
            if (SourceVideoId > 0)
            {
                Return<MFileInfo> t_SourceImg = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(TarAccountId, videoImagePath);
                if (t_SourceImg.Status != SDK.EStatus.Success)
                {
                    // This failure comes back on a fresh Result, not on the shared Result
                    // property.
                    return new Result<IdeaEdit>().Fail(t_SourceImg.Message);
                }
                TarPic1Url = t_SourceImg.Data.FileUrl;
            }
            else
            {
                var t_UploadImageRet = UploadImage(SourceAccountId, SourceIdeaId);
                if (t_UploadImageRet.State != ResultState.Success)
                {
                    return t_UploadImageRet;
                }
            }

            // Description and HalfTitle come from the source content, while Title and Source take
            // the edited target text.
            var t_Content = m_IdeaData.Content;
            var t_TarContent = new QuaveNor.Feed.Lanmenia.Model.IdeaContent()
            {
                Description = t_Content.Description,
                HalfTitle = t_Content.HalfTitle,
                Source = sourcestr,
                Title = ideaTitleName,
                Pic1Img = TarPic1Url,
                Pic2Img = TarPic2Url,
                Pic3Img = TarPic3Url

            };
            // IdeaId is TarIdeaId, which is not above zero at this point. Wildcards is null unless
            // a title key above zero was chosen.
            var t_CopyIdea = new IdeaEdit()
            {
                LogoId = 0,
                GroupId = TarGroupId,
                IdeaId = TarIdeaId,
                PlanId = TarPlanId,
                AttachCreative = m_IdeaData.AttachCreative,
                ClickMonitorUrl = m_IdeaData.ClickMonitorUrl,
                Content = t_TarContent,
                Industry = m_IdeaData.Industry,
                Label = m_IdeaData.Label,
                Paused = m_IdeaData.Paused,
                ShowMode = m_IdeaData.ShowMode,
                Style = m_IdeaData.Style,
                VideoId = tarvideoId,
                Wildcards = packwordId > 0 ? packwordId.ToString() : null
            };
            return this.Result.Success(t_CopyIdea);
        }
    }
}
