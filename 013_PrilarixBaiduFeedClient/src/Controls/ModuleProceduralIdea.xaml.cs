/*
 * Hosts a popup form for editing one IdeaContent whose style, IdeaTypeInt 0 to 3, decides which
 * image slots, size hints and selector buttons are shown. The select buttons open an image or
 * video selector dialog, limited to the accounts given through SetAccount and to the pixel sizes
 * allowed for the current style. The picks are written into the shared Content, shown as previews,
 * and recorded per style in ImagesFilePath. GetValue, reached through ResultFilter, checks the
 * name and the required media for the style and returns Content. SetValue loads an existing idea
 * and locks the style selector to that idea's type.
 */
using Prilarix.Control; using Prilarix.Data; using QuaveNor;

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Baidu.Feed.Client.Controls;
using QuaveNor.Thumbnail;
using Size = QuaveNor.Thumbnail.Size;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleProceduralIdea.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleProceduralIdea :  UserControlPopup, IResultFilter<IdeaContent>
    {
        /// <summary>
        /// Keyed by IdeaTypeInt; an entry is created the first time a selection is confirmed under
        /// that style, and nothing in this class removes entries.
        /// </summary>
        Dictionary<int, ImageItem> ImagesFilePath = new Dictionary<int, ImageItem>();
        /// <summary>
        /// The object being edited: every selection writes into it and GetValue returns it, while
        /// SetValue replaces it with the caller's instance, so later edits change that instance
        /// directly.
        /// </summary>
        IdeaContent Content = new IdeaContent();
        long VideoID = 0;
        /// <summary>
        /// Stays null for a new idea; once SetValue sets it, JwGroupBox_Style_Selected pushes any
        /// other selection back to this type.
        /// </summary>
        int? IdeaTypeIntDefault;

        /// <summary>
        /// Optional name validator: GetValue fails only when it returns false, and when it is null
        /// the name is not checked.
        /// </summary>
        public Func<string, bool> CheckName;


        /// <summary>
        /// Handed to both selector dialogs when they open, so accounts must be set before the user
        /// clicks a select button.
        /// </summary>
        List<long> accountIds = new List<long>();

        /// <summary>
        /// Starts in the single-image layout by hiding the second and third slots and the second
        /// size group; all three buttons share one handler that tells them apart by their Tag.
        /// </summary>
        public ModuleProceduralIdea()
        {
            InitializeComponent();
            panel_Img2.Visibility = Visibility.Collapsed;
            panel_Img3.Visibility = Visibility.Collapsed;
            JwGroupBox_WH2.Visibility = Visibility.Collapsed;



            this.JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
            this.JwButton_Img1Select.Click += JwButton_ImgSelect_Click;
            this.JwButton_Img2Select.Click += JwButton_ImgSelect_Click;
            this.JwButton_Img3Select.Click += JwButton_ImgSelect_Click;
            this.Image1.MouseDown += Image1_MouseDown;

        }

        /// <summary>
        /// Appends rather than replaces, so repeated calls add the same ids again.
        /// </summary>
        public void SetAccount(List<long> accountIds)
        {
            this.accountIds.AddRange(accountIds);
        }
        #region event
        /// <summary>
        /// Treats a click on the first preview as a press of its select button; the null event args
        /// are never read by the handler.
        /// </summary>
        private void Image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_ImgSelect_Click(this.JwButton_Img1Select, null);
        }

        /// <summary>
        /// Routes a click on the second preview to the second select button.
        /// </summary>
        private void Image2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_ImgSelect_Click(this.JwButton_Img2Select, null);
        }

        /// <summary>
        /// Routes a click on the third preview to the third select button.
        /// </summary>
        private void Image3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_ImgSelect_Click(this.JwButton_Img3Select, null);
        }
        /// <summary>
        /// 切换类型
        /// </summary>
        private void JwGroupBox_Style_Selected(KeyValueItem item)
        {
            try
            {
                // Content.IdeaTypeInt is set before the lock check, so the image handlers and
                // GetValue see the newly clicked key.
                var selectedIdeaTypeInt = JwGroupBox_Style.GetSelectedKey<int>();
                Content.IdeaTypeInt = selectedIdeaTypeInt;

                // When editing an existing idea, a different selection is undone by reselecting
                // the stored type, and the layout is left as SetValue built it.
                if (IdeaTypeIntDefault != null)
                {
                    if (selectedIdeaTypeInt != IdeaTypeIntDefault)
                    {
                        JwGroupBox_Style.SetSelectedByKey(IdeaTypeIntDefault);
                    }
                }
                else
                {
                    // Only the on-screen previews are cleared; image paths already stored in
                    // Content remain and still count in GetValue.
                    ClearImageSources();
                    ShowPanelByIdeaType(selectedIdeaTypeInt);
                }
            }
            catch (Exception ex)
            {
                // Errors from reading the key or relaying the panels are logged and swallowed, so
                // the previous layout may stay on screen.
                LogHelper.Logger.Error(ResourceStrings.Get(64644), ex);
            }
        }


        /// <summary>
        /// 选择图片
        /// </summary>
        private void JwButton_ImgSelect_Click(object sender, RoutedEventArgs e)
        {
            // Starts as an image pick; only the style 3 video button switches it to a video pick.
            bool isImage = true;
            JwButton btn = (JwButton)sender;
            // The Tag string is compared with resource strings to find the slot, so every select
            // button needs a non-null Tag.
            var tag = btn.Tag.ToString();
            List<Size> onSizes = new List<Size>();
            List<Size> videoSizes = new List<Size>();
            Dictionary<long, List<Size>> sizeAccounts = new Dictionary<long, List<Size>>();

            // Picks the allowed sizes and sets Content.IdeaType for the style, for example style 1
            // gives one 1140x640 size. A style outside 0 to 3 leaves the size list empty and
            // IdeaType unchanged, and still opens the image selector.
            switch (Content.IdeaTypeInt)
            {
                case 0:
                    onSizes.Add(new Size(370, 245));
                    Content.IdeaType = ResourceStrings.Get(34700);
                    sizeAccounts[102400] = onSizes;
                    break;
                case 1:
                    onSizes.Add(new Size(1140, 640));
                    Content.IdeaType = ResourceStrings.Get(34708);
                    sizeAccounts[512000] = onSizes;
                    break;
                case 2:
                    onSizes.Add(new Size(370, 245));
                    Content.IdeaType = ResourceStrings.Get(34716);
                    sizeAccounts[102400] = onSizes;
                    break;
                case 3:
                    // In style 3 the button whose Tag equals ResourceStrings.Get(1128) picks the
                    // video, and any other button picks an image in landscape 1140x640 or portrait
                    // 640x1140.
                    if (tag == ResourceStrings.Get(1128))
                    {
                        isImage = false;
                        videoSizes.Add(new Size(1280, 720));
                        videoSizes.Add(new Size(720, 1280));
                    }
                    else
                    {
                        onSizes.Add(new Size(1140, 640));
                        onSizes.Add(new Size(640, 1140));
                        sizeAccounts[512000] = onSizes;
                    }
                    Content.IdeaType = ResourceStrings.Get(34724);
                    break;
            }

            if (isImage)
            {
                // Opens the image selector, passing the Tag that was read from the button.
                SelectImage(btn.Tag.ToString(), onSizes);
            }
            else
            {
                SelectVideo();
            }

        }
        #endregion



        #region 视频图片
        private void SelectImage(string tag, List<Size> onSizes)
        {
            // Opens the image selector with the account ids and allowed sizes, and writes each
            // confirmed pick into the slot matched by the tag.
            ModuleImageSelector selector = new ModuleImageSelector();
            selector.Width = 727;
            selector.Height = 500;
            selector.SetAccounts(this.accountIds, onSizes);
            // The recommended tab is shown only when Content already holds a nonzero VideoID, for
            // example after a video was picked in style 3; the selector then receives that id.
            if (Content.VideoID != null && Content.VideoID != 0)
            {
                selector.SetVideoIds(new List<long>() { (long)Content.VideoID });
            }
            else
            {
                selector.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            }
            // A cancelled dialog changes nothing; a confirmed dialog with null data also returns
            // before any state is touched.
            if (ShellWindow.PopupShowDialog(ResourceStrings.Get(12136), selector, Window.GetWindow(this)))
            {
                var data = selector.Result.Data;
                if (data == null) return;
                if (!ImagesFilePath.ContainsKey(Content.IdeaTypeInt))
                {
                    ImagesFilePath[Content.IdeaTypeInt] = new ImageItem();
                }
                ImageItem imageResult = ImagesFilePath[Content.IdeaTypeInt];

                // Each returned item overwrites the same slot, so when several images come back
                // the last one wins, and a tag matching no slot writes nothing.
                foreach (var item in data)
                {
                    // Tag ResourceStrings.Get(1128) fills slot 1, Get(11280) fills slot 2 and
                    // Get(19262) fills slot 3, each updating Content, the preview and the
                    // ImagesFilePath record.
                    if (tag == ResourceStrings.Get(1128))
                    {
                        Content.Image1Path = item.Image;
                        Content.Image1Url = item.ImageUrl;
                        Content.Image1 = item.Image;
                        Image1.Source = ImageHelper.LoadImageFile(item.Image);
                        Image1.ToolTip = item.ImageName;
                        imageResult.Image1 = item.Image;
                        imageResult.Image1 = item.Image;
                        imageResult.Image1Name = item.ImageName;
                    }
                    else if (tag == ResourceStrings.Get(11280))
                    {
                        if (Content.IdeaTypeInt == 108 || Content.IdeaTypeInt == 111)
                        {
                            Content.Image2Path = item.Image;
                            Content.Image2Url = item.ImageUrl;
                            Content.Image2 = item.Image;
                            Image2.Source = ImageHelper.LoadImageFile(item.Image);
                            Image2.ToolTip = item.ImageName;
                            imageResult.Image2 = item.Image;
                            imageResult.Image2 = item.Image;
                            imageResult.Image2Name = item.ImageName;
                        }
                        else
                        {
                            Content.Image2Path = item.Image;
                            Content.Image2Url = item.ImageUrl;
                            Content.Image2 = item.Image;
                            Image2.Source = ImageHelper.LoadImageFile(item.Image);
                            Image2.ToolTip = item.ImageName;
                            imageResult.Image2 = item.Image;
                            imageResult.Image2 = item.Image;
                            imageResult.Image2Name = item.ImageName;
                        }
                    }
                    else if (tag == ResourceStrings.Get(19262))
                    {
                        Content.Image3Path = item.Image;
                        Content.Image3Url = item.ImageUrl;
                        Content.Image3 = item.Image;
                        Image3.Source = ImageHelper.LoadImageFile(item.Image);
                        Image3.ToolTip = item.ImageName;
                        imageResult.Image3 = item.Image;
                        imageResult.Image3Name = item.ImageName;
                        imageResult.Image3 = item.Image;
                    }

                }

            }
        }
        /// <summary>
        /// Opens the video selector, filtered only by account with no size list, and on confirm
        /// puts the video thumbnail in the first preview.
        /// </summary>
        private void SelectVideo()
        {
            ModuleVideoSelector dialog = new ModuleVideoSelector();
            dialog.Width = 727;
            dialog.Height = 500;
            dialog.SetAccounts(accountIds);

            if (ShellWindow.PopupShowDialog(ResourceStrings.Get(21446), dialog, Window.GetWindow(this)))
            {
                // The per-style record is created before data is checked, so confirming with no
                // data still adds an empty entry.
                if (!ImagesFilePath.ContainsKey(Content.IdeaTypeInt))
                {
                    ImagesFilePath[Content.IdeaTypeInt] = new ImageItem();
                }
                ImageItem imageResult = ImagesFilePath[Content.IdeaTypeInt];

                var data = dialog.Result.Data;
                if (data != null)
                {
                    // Each item overwrites VideoUri, VideoID and Poster, so with several videos
                    // the last one is kept.
                    foreach (var item in data)
                    {
                        Image1.Source = ImageHelper.LoadImageFile(item.ThumbnailImagePath);
                        Image1.ToolTip = item.VideoName;
                        imageResult.Image1 = item.Image;
                        imageResult.Image1 = item.ThumbnailImagePath;

                        Content.VideoUri = item.VideoUri;
                        Content.VideoID = item.VideoId;
                        Content.Poster = item.ThumbnailImagePath;
                        Content.Image1 = item.Image;

                    }
                }
                else
                {
                    // A dialog that was confirmed but returned no data shows a message instead of
                    // changing Content.
                    MessageBox.Show(ResourceStrings.Get(64910));
                }
            }
        }
        #endregion



        /// <summary>
        /// One Result instance is reused, so each GetValue call marks it failed or successful
        /// again.
        /// </summary>
        public Result<IdeaContent> Result { get; private set; } = new Result<IdeaContent>();

        /// <summary>
        /// The popup's result filter runs the full validation in GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<IdeaContent> GetValue()
        {

            // The name check runs before any media check, so a rejected name is reported even when
            // images are missing.
            if (CheckName?.Invoke(Content.Name) == false)
            {
                return this.Result.Fail(ResourceStrings.Get(46840));
            }
            // Checks run in order and the first missing item fails; for example, style 2 with only
            // Image1Path set fails with the message for key 59160. Style 3 needs both VideoUri and
            // Image2Path, and any style outside 0 to 3 skips the media checks.
            switch (Content.IdeaTypeInt)
            {
                case 0:
                    if (string.IsNullOrEmpty(Content.Image1Path))
                    {
                        return this.Result.Fail(ResourceStrings.Get(56442));
                    }
                    // IdeaType set here overwrites the value set when the select button was
                    // clicked.
                    Content.IdeaType = ResourceStrings.Get(64938);
                    break;
                case 1:
                    if (string.IsNullOrEmpty(Content.Image1Path))
                    {
                        return this.Result.Fail(ResourceStrings.Get(56442));
                    }
                    Content.IdeaType = ResourceStrings.Get(34708);
                    break;
                case 2:
                    if (string.IsNullOrEmpty(Content.Image1Path))
                    {
                        return this.Result.Fail(ResourceStrings.Get(56442));
                    }
                    else if (string.IsNullOrEmpty(Content.Image2Path))
                    {
                        return this.Result.Fail(ResourceStrings.Get(59160));
                    }
                    else if (string.IsNullOrEmpty(Content.Image3Path))
                    {
                        return this.Result.Fail(ResourceStrings.Get(59180));
                    }
                    Content.IdeaType = ResourceStrings.Get(34716);
                    break;
                case 3:
                    if (string.IsNullOrEmpty(Content.VideoUri))
                    {
                        return this.Result.Fail(ResourceStrings.Get(56484));
                    }
                    else if (string.IsNullOrEmpty(Content.Image2Path))
                    {
                        return this.Result.Fail(ResourceStrings.Get(56442));
                    }

                    Content.IdeaType = ResourceStrings.Get(34724);
                    break;
            }
            // These flags are only ever set to true here, so a slot cleared after an earlier
            // successful call keeps its flag.
            if (!string.IsNullOrEmpty(Content.Image1Path))
            {
                Content.Image1Visiable = true;
            }
            if (!string.IsNullOrEmpty(Content.Image2Path))
            {
                Content.Image2Visiable = true;
            }
            if (!string.IsNullOrEmpty(Content.Image3Path))
            {
                Content.Image3Visiable = true;
            }
            // Success returns the same Content instance that the control keeps editing.
            return this.Result.Success(Content);
        }

        /// <summary>
        /// A null value is ignored and the current content stays.
        /// </summary>
        public void SetValue(IdeaContent value)
        {
            if (value == null) return;
            this.Content = value;
            // Recording the type first makes the selection-changed handler accept the
            // SetSelectedByKey below without relaying the panels, which is why the panels are laid
            // out explicitly on the next line.
            IdeaTypeIntDefault = Content.IdeaTypeInt;
            this.JwGroupBox_Style.SetSelectedByKey(value.IdeaTypeInt);
            ShowPanelByIdeaType(value.IdeaTypeInt);

            // A stored video shows its poster first; an Image1Path, when present, then replaces
            // that preview.
            if (value.VideoID != null && value.VideoID != 0)
            {
                if (value.VideoID != null)
                {
                    this.Image1.Source = ImageHelper.LoadImageFile(value.Poster);
                }
            }

            if (!string.IsNullOrEmpty(value.Image1Path))
            {
                this.Image1.Source = ImageHelper.LoadImageFile(value.Image1Path);
            }
            if (!string.IsNullOrEmpty(value.Image2Path))
            {
                this.Image2.Source = ImageHelper.LoadImageFile(value.Image2Path);
            }
            if (!string.IsNullOrEmpty(value.Image3Path))
            {
                this.Image3.Source = ImageHelper.LoadImageFile(value.Image3Path);
            }

        }

        /// <summary>
        /// Clears only the three previews, not Content or ImagesFilePath.
        /// </summary>
        private void ClearImageSources()
        {
            Image1.Source = null;
            Image2.Source = null;
            Image3.Source = null;
        }

        private void ShowPanelByIdeaType(int IdeaTypeInt)
        {
            // Styles 0 and 1 show one slot, style 2 shows three, and style 3 shows the video slot
            // with one image in slot 2, swapping the size and format groups for the second size
            // group. Any other value leaves the layout unchanged.
            switch (IdeaTypeInt)
            {
                case 0:
                    panel_Img2.Visibility = Visibility.Collapsed;
                    panel_Img3.Visibility = Visibility.Collapsed;
                    JwGroupBox_WH.Visibility = Visibility.Visible;
                    JwGroupBox_Format.Visibility = Visibility.Visible;
                    JwGroupBox_WH2.Visibility = Visibility.Collapsed;


                    // Styles 0 and 2 share the size hint labels, while style 1 uses its own.
                    Lable_WH.Content = ResourceStrings.Get(64946);
                    Lable_Size.Content = ResourceStrings.Get(64964);
                    JwButton_Img1Select.Content = ResourceStrings.Get(12136);
                    break;
                case 1:
                    panel_Img2.Visibility = Visibility.Collapsed;
                    panel_Img3.Visibility = Visibility.Collapsed;
                    JwGroupBox_WH.Visibility = Visibility.Visible;
                    JwGroupBox_Format.Visibility = Visibility.Visible;
                    JwGroupBox_WH2.Visibility = Visibility.Collapsed;

                    Lable_WH.Content = ResourceStrings.Get(64980);
                    Lable_Size.Content = ResourceStrings.Get(65000);
                    JwButton_Img1Select.Content = ResourceStrings.Get(12136);
                    break;
                case 2:
                    panel_Img2.Visibility = Visibility.Visible;
                    panel_Img3.Visibility = Visibility.Visible;
                    JwGroupBox_WH.Visibility = Visibility.Visible;
                    JwGroupBox_Format.Visibility = Visibility.Visible;
                    JwGroupBox_WH2.Visibility = Visibility.Collapsed;

                    Lable_WH.Content = ResourceStrings.Get(64946);
                    Lable_Size.Content = ResourceStrings.Get(64964);
                    JwButton_Img1Select.Content = ResourceStrings.Get(12136);
                    break;
                case 3:
                    panel_Img2.Visibility = Visibility.Visible;
                    panel_Img3.Visibility = Visibility.Collapsed;
                    JwGroupBox_WH.Visibility = Visibility.Collapsed;
                    JwGroupBox_Format.Visibility = Visibility.Collapsed;
                    JwGroupBox_WH2.Visibility = Visibility.Visible;


                    Lable_Size.Content = ResourceStrings.Get(65000);

                    // In style 3 the first button gets the video dialog's title key and the second
                    // button gets the image dialog's; the other styles reset only the first
                    // button's caption.
                    JwButton_Img1Select.Content = ResourceStrings.Get(21446);
                    JwButton_Img2Select.Content = ResourceStrings.Get(12136);
                    break;
            }
        }
    }
}
