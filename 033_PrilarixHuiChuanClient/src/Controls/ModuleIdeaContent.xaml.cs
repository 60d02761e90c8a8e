/*
 * A WPF popup control for editing one ad creative, or "idea", in a chosen style. Picking a style
 * in the style box runs JwGroupBox_Style_Selected, which shows or hides the image, source,
 * half-title and description panels and sets the title length limit. The image and video buttons
 * open selector dialogs with the sizes that style needs. Each pick is stored both in a per-style
 * ImageItem in _itemList and in _value. GetValue then reads the title control and the text boxes,
 * copies the current style's media into _value, checks that style's rules and returns a Result.
 * SetValue loads an existing value and locks the style choice; the selectors are given
 * _accountIds, so SetAccount is meant to come before any media is added.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Control;
using ImageState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleIdea.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaContent : UserControlPopup, IResultFilter<ModuleIdeaContentValue>
    {

        /// <summary>
        /// Holds the media picked for one style: up to three image paths with display names, plus a
        /// video path. The Image controls use an instance as their DataContext, and the
        /// PropertyChanged events let bound views refresh when a pick replaces a path.
        /// </summary>
        public class ImageItem : INotifyPropertyChanged
        {

            /// <summary>
            /// All backing fields start null. AddVideo relies on a null Image2 to know that no
            /// cover has been chosen yet.
            /// </summary>
            private string _videopath = null;
            private int _id;
            private string _image1 = null;
            private string _image1Name = null;
            private string _image2 = null;
            private string _image2Name = null;
            private string _image3 = null;
            private string _image3Name = null;

            /// <summary>
            /// The Id of the Item.
            /// </summary>
            public int Id
            {
                get { return _id; }
                set
                {
                    _id = value;
                    NotifyPropertyChanged("Id");
                }

            }

            /// <summary>
            /// The URI of the Item.
            /// </summary>
            public string Image1
            {
                get { return _image1; }
                set
                {
                    _image1 = value;
                    NotifyPropertyChanged("Image1");
                }

            }

            /// <summary>
            /// The FriendlyName of the Item.
            /// </summary>
            public string image1Name
            {
                get { return _image1Name; }
                set
                {
                    _image1Name = value;
                    NotifyPropertyChanged("image1Name");
                }

            }

            public string videopath
            {
                get { return _videopath; }
                set
                {
                    _videopath = value;
                }
            }

            public string Image2
            {
                get { return _image2; }
                set
                {
                    _image2 = value;
                    NotifyPropertyChanged("Image2");
                }

            }

            /// <summary>
            /// The FriendlyName of the Item.
            /// </summary>
            public string image2Name
            {
                get { return _image2Name; }
                set
                {
                    _image2Name = value;
                    NotifyPropertyChanged("image2Name");
                }

            }

            public string Image3
            {
                get { return _image3; }
                set
                {
                    _image3 = value;
                    NotifyPropertyChanged("Image3");
                }

            }

            /// <summary>
            /// The FriendlyName of the Item.
            /// </summary>
            public string image3Name
            {
                get { return _image3Name; }
                set
                {
                    _image3Name = value;
                    NotifyPropertyChanged("image3Name");
                }

            }


            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The string passed must match the property name exactly, including the lowercase
            /// "image1Name" style, or bindings on that property will not refresh.
            /// </summary>
            public void NotifyPropertyChanged(string property)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(property));
            }

        }



        #region IResultFilter<Data.Result<ModuleIdeaContentValue>> 成员

        /// <summary>
        /// Every outcome of GetValue is produced through this one instance, which the constructor
        /// creates before InitializeComponent.
        /// </summary>
        public Result<ModuleIdeaContentValue> Result { get; private set; }

        #endregion

        /// <summary>
        /// 载入过的数据
        /// </summary>
        Dictionary<EIdeaStyle, ImageItem> _itemList = new Dictionary<EIdeaStyle, ImageItem>();

        List<ModuleIdeaContentValue> _valueList = new List<ModuleIdeaContentValue>();

        /// <summary>
        /// With the default 1, the three single-image styles hide the half-title panel; any other
        /// value shows it.
        /// </summary>
        int _objType = 1;

        /// <summary>
        /// Set from the first chosen video or from SetValue. AddImage passes it to the image
        /// selector's SetCoverContent.
        /// </summary>
        long _videoId;

        /// <summary>
        /// The value being built; SetValue replaces it with the caller's object, and GetValue fills
        /// it and returns it on success.
        /// </summary>
        ModuleIdeaContentValue _value = new ModuleIdeaContentValue();

        /// <summary>
        /// SetAccount appends to this list rather than replacing it; both selector dialogs receive
        /// it.
        /// </summary>
        List<long> _accountIds = new List<long>();

        /// <summary>
        /// The style box starts hidden and only SetAccount shows it. The other panels start
        /// collapsed until a style is applied.
        /// </summary>
        public ModuleIdeaContent()
        {
            Result = new Result<ModuleIdeaContentValue>();
            InitializeComponent();
            this.JwGroupBox_Style.Visibility = Visibility.Collapsed; // 隐藏样式框
            panel_Img2.Visibility = System.Windows.Visibility.Collapsed;
            panel_Img3.Visibility = System.Windows.Visibility.Collapsed;
            panel_HalfTitle.Visibility = System.Windows.Visibility.Collapsed;
            panel_Description.Visibility = System.Windows.Visibility.Collapsed;

            // All three buttons share one handler, which tells them apart by the button's Tag
            // ("img1", "img2" or "img3").
            this.JwButton_Img1Select.Click += JwButton_Img1Select_Click;
            this.JwButton_Img2Select.Click += JwButton_Img1Select_Click;
            this.JwButton_Img3Select.Click += JwButton_Img1Select_Click;

            // A click on an image is routed to the handler with the matching button as sender and
            // null event args, since the handler reads only the sender's Tag.
            this.Image1.MouseDown += (a, b) => JwButton_Img1Select_Click(JwButton_Img1Select, null);
            this.Image2.MouseDown += (a, b) => JwButton_Img1Select_Click(JwButton_Img2Select, null);
            this.Image3.MouseDown += (a, b) => JwButton_Img1Select_Click(JwButton_Img3Select, null);

            // The half-title box uses the handler ending in _1, which updates the half-title
            // counter despite its name.
            this.JwTextBox_HalfTitle.TextChanged += JwTextBox_Description_TextChanged_1;
            this.JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
            this.JwTextBox_Source.TextChanged += JwTextBox_Source_TextChanged;
            this.JwTextBox_Description.TextChanged += JwTextBox_Description_TextChanged;
        }

        /// <summary>
        /// 设置账号
        /// </summary>
        public void SetAccount(List<long> accountIds)
        {
            // Only the first account is given to the title control; the whole list is kept for the
            // selectors.
            _accountIds.AddRange(accountIds);
            if (accountIds != null && accountIds.Count > 0)
            {
                this.ModuleIdeaTitle_Title.SetAccount(accountIds[0], "");
            }
            this.JwGroupBox_Style.Visibility = Visibility.Visible; // 显示样式框
        }

        /// <summary>
        /// 设置可编辑物料类型
        /// </summary>
        /// <param name="objType">物料类型</param>
        public void SetObjType(int objType)
        {
            _objType = objType;

            // Re-runs the style handler so the half-title panel's visibility reflects the new type
            // at once. It does nothing if no style is selected yet.
            JwGroupBox_Style_Selected(null);
        }

        #region  修改样式框
        /// <summary>
        /// 切换样式框回调
        /// </summary>
        /// <param name="obj">被选中的项</param>
        private void JwGroupBox_Style_Selected(Prilarix.Common.KeyValueItem obj)
        {
            // Returns without changes when nothing is selected, so panels keep their constructor
            // state.
            object ot = JwGroupBox_Style.GetSelectedKey();
            if (ot == null) return;

            // The selected key is converted to int and cast to EIdeaStyle. The style is stored in
            // _value before anything else so later clicks and GetValue act on it.
            _value.Style = (EIdeaStyle)Convert.ToInt32(ot);
            ImageItem item = null;
            // Item stays null for a style with no picks yet, which clears the image previews bound
            // to it.
            if (_itemList.ContainsKey(_value.Style))
            {
                item = _itemList[_value.Style];
            }
            // Button captions are reset each time because the video styles below rename them.
            JwButton_Img1Select.Content = "添加图片";
            JwButton_Img2Select.Content = "添加图片";
            // The default limit is 70; Inlay lowers it to 45 and TextCover to 16, matching the
            // byte limits GetValue enforces.
            int titleLen = 70;

            switch (_value.Style)
            {
                case EIdeaStyle.ImageCoverOutside:
                    this.panel_Source.Visibility = System.Windows.Visibility.Visible;
                    this.Image1.DataContext = item;
                    panel_Img2.Visibility = System.Windows.Visibility.Collapsed;
                    panel_Img3.Visibility = System.Windows.Visibility.Collapsed;
                    // The half-title shows only when the object type is not 1.
                    panel_HalfTitle.Visibility = _objType == 1 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                    panel_Description.Visibility = System.Windows.Visibility.Collapsed;

                    break;
                case EIdeaStyle.ImageCoverInlay:
                    this.panel_Source.Visibility = System.Windows.Visibility.Visible;
                    this.Image1.DataContext = item;
                    panel_Img2.Visibility = System.Windows.Visibility.Collapsed;
                    panel_Img3.Visibility = System.Windows.Visibility.Collapsed;
                    panel_HalfTitle.Visibility = _objType == 1 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                    panel_Description.Visibility = System.Windows.Visibility.Collapsed;
                    titleLen = 45;
                    break;
                case EIdeaStyle.ImageCoverGraphic:
                    this.panel_Source.Visibility = System.Windows.Visibility.Visible;
                    this.Image1.DataContext = item;
                    panel_Img2.Visibility = System.Windows.Visibility.Collapsed;
                    panel_Img3.Visibility = System.Windows.Visibility.Collapsed;
                    panel_HalfTitle.Visibility = _objType == 1 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                    panel_Description.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                // The three image slots share the same ImageItem as their DataContext; the
                // half-title is always hidden here.
                case EIdeaStyle.ImageCoverMulti:
                    this.panel_Source.Visibility = System.Windows.Visibility.Visible;

                    this.Image1.DataContext = item;
                    this.Image2.DataContext = item;
                    this.Image3.DataContext = item;
                    panel_Img2.Visibility = System.Windows.Visibility.Visible;
                    panel_Img3.Visibility = System.Windows.Visibility.Visible;
                    panel_HalfTitle.Visibility = System.Windows.Visibility.Collapsed;
                    panel_Description.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case EIdeaStyle.TextCover:
                    this.panel_Source.Visibility = System.Windows.Visibility.Visible;
                    this.Image1.DataContext = item;
                    panel_Img2.Visibility = System.Windows.Visibility.Collapsed;
                    panel_Img3.Visibility = System.Windows.Visibility.Collapsed;
                    panel_HalfTitle.Visibility = System.Windows.Visibility.Collapsed;
                    panel_Description.Visibility = System.Windows.Visibility.Visible;
                    titleLen = 16;
                    break;
                // For these three styles the first slot holds a video and the second holds its
                // cover image. That is why the captions change and the half-title is always shown.
                case EIdeaStyle.ImageCoverText:
                case EIdeaStyle.VideoCover:
                case EIdeaStyle.VideoCoverList:
                    panel_Img2.Visibility = System.Windows.Visibility.Visible;
                    JwButton_Img2Select.Content = "添加封面图";
                    JwButton_Img1Select.Content = "添加视频";
                    this.Image1.DataContext = item;
                    this.Image2.DataContext = item;

                    this.panel_Source.Visibility = System.Windows.Visibility.Visible;
                    this.panel_HalfTitle.Visibility = System.Windows.Visibility.Visible;
                    panel_Img3.Visibility = System.Windows.Visibility.Collapsed;
                    panel_Description.Visibility = System.Windows.Visibility.Collapsed;

                    break;

            }

            // Sets the title counter's maximum for the chosen style.
            this.ModuleIdeaTitle_Title.JwLabelCount_NameCount.Total = titleLen;
        }


        #endregion
        #region  描述文本框改变回调

        /// <summary>
        /// 描述文本框改变回调
        /// </summary>
        private void JwTextBox_Description_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Counts bytes of the text after ReplaceSpecialChar under Encoding.Default, the same
            // measure GetValue uses, so the counter agrees with validation. Under a double-byte
            // code page such as GBK, each Chinese character counts as two.
            JwLabelCount_Description.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_Description.Text));
        }
        #endregion

        #region 来源 限制
        private void JwTextBox_Source_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only updates the source counter; GetValue does not check the source length.
            this.JwLabelCount_Source.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_Source.Text));
        }
        #endregion
        #region  半标题文本框改变回调

        private void JwTextBox_Description_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            // Same byte measure as the description counter, applied to the half-title box.
            JwLabelCount_HalfTitle.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_HalfTitle.Text));
        }
        #endregion


        #region 增加图片回调

        #region  图片回调
        /// <summary>
        /// 添加图片回调
        /// </summary>
        /// <param name="sender">触发源</param>
        /// <param name="e">事件参数</param>

        private void JwButton_Img1Select_Click(object sender, RoutedEventArgs e)
        {
            // Decides between the image dialog and the video dialog. Only the first slot of the
            // video styles switches to video.
            bool isloadImage = true;
            JwButton btn = (JwButton)sender;
            // Every select button must carry a Tag, since Tag.ToString() would throw on null.
            string stype = (btn).Tag.ToString();
            // Required sizes for the pick. AddImage uses only the first entry, while AddVideo
            // receives the whole list.
            List<System.Windows.Size> list = new List<System.Windows.Size>();
            switch (_value.Style)
            {
                case EIdeaStyle.ImageCoverOutside:
                    list.Add(new System.Windows.Size(640, 360));
                    break;
                case EIdeaStyle.ImageCoverInlay:
                    list.Add(new System.Windows.Size(150, 100));
                    break;
                case EIdeaStyle.ImageCoverGraphic:
                    list.Add(new System.Windows.Size(1080, 1920));
                    break;
                case EIdeaStyle.ImageCoverMulti:
                    list.Add(new System.Windows.Size(150, 100));
                    break;
                case EIdeaStyle.TextCover:
                    list.Add(new System.Windows.Size(290, 145));
                    break;
                // For the "img1" video slot the list becomes 640x360, 1920x1080, 1280x720,
                // 1280x720, 1920x1080. For "img2" it is 1280x720 then 1920x1080, so the cover
                // image selector asks for 1280x720.
                case EIdeaStyle.ImageCoverText:
                    if (stype == "img1")
                    {
                        isloadImage = false;
                        list.Add(new System.Windows.Size(640, 360));
                        list.Add(new System.Windows.Size(1920, 1080));
                        list.Add(new System.Windows.Size(1280, 720));
                    }
                    list.Add(new System.Windows.Size(1280, 720));
                    list.Add(new System.Windows.Size(1920, 1080));
                    break;
                case EIdeaStyle.VideoCover:
                case EIdeaStyle.VideoCoverList:
                    // For a VideoCover cover click ("img2") the list is 720x1280 then 1080x1920,
                    // so the cover is requested at portrait 720x1280.
                    if (stype == "img1")
                    {
                        isloadImage = false;
                        list.Add(new System.Windows.Size(720, 1280));
                        list.Add(new System.Windows.Size(1080, 1920));
                    }
                    list.Add(new System.Windows.Size(720, 1280));
                    list.Add(new System.Windows.Size(1080, 1920));
                    break;
            }
            if (isloadImage)
            {
                AddImage((sender as JwButton).Tag.ToString(), list);
            }
            else
            {
                // The isCover flag is true only for ImageCoverText, the one style whose video can
                // also supply the cover image.
                AddVideo(_value.Style == EIdeaStyle.ImageCoverText, list);
            }

        }

        /// <summary>
        /// 添加图片
        /// </summary>
        private void AddImage(string imageType, List<System.Windows.Size> list)
        {
            // Single selection in every list means at most one image comes back.
            ModuleImageSelector dialog = new ModuleImageSelector { Width = 600, Height = 500 };
            dialog.ListView_ImageItems.SelectionMode = SelectionMode.Single;
            dialog.ListView_ImageList.SelectionMode = SelectionMode.Single;
            dialog.ListView_RecentImageList.SelectionMode = SelectionMode.Single;

            dialog.SetCoverContent(_videoId);
            // Only list[0] becomes the thumbnail size filter; for ImageCoverOutside that is
            // 640x360.
            dialog.SetAccounts(this._accountIds, new List<SDK.Thumbnail.Size>() { new SDK.Thumbnail.Size { Width = (int)list[0].Width, Height = (int)list[0].Height } });
            // The smart-cover section stays visible only for the three video styles.
            if (_value.Style != EIdeaStyle.ImageCoverText && _value.Style != EIdeaStyle.VideoCover && _value.Style != EIdeaStyle.VideoCoverList)
            {
                dialog.SmartCovers.Visibility = Visibility.Collapsed;
            }
            // A cancelled dialog returns before touching _itemList or _value.
            if (!ShellWindow.PopupShowDialog("添加图片", dialog, Window.GetWindow(this))) return;

            List<ImageSelectorItem> itemList = dialog.Result.Data;
            // A null data list also leaves everything unchanged.
            if (itemList == null) return;
            // The style's ImageItem is created lazily on its first pick.
            if (!_itemList.ContainsKey(_value.Style)) _itemList[_value.Style] = new ImageItem();

            foreach (ImageSelectorItem item in itemList)
            {
                ImageItem imageData = _itemList[_value.Style];
                switch (imageType)
                {
                    case "img1":

                        // Writes both the bound ImageItem, so the preview refreshes, and _value.
                        // GetValue later overwrites the _value paths from the ImageItem anyway.
                        imageData.Image1 = _value.Image1 = item.Image;
                        imageData.image1Name = item.ImageName;


                        this.Image1.DataContext = imageData;
                        break;
                    case "img2":
                        imageData.Image2 = _value.Image2 = item.Image;
                        imageData.image2Name = item.ImageName;
                        this.Image2.DataContext = imageData;
                        break;
                    case "img3":
                        imageData.Image3 = _value.Image3 = item.Image;
                        imageData.image3Name = item.ImageName;
                        this.Image3.DataContext = imageData;
                        break;
                }

            }
        }

        private void AddVideo(bool isCover, List<System.Windows.Size> list)
        {

            ModuleVideoSelector dialog = new ModuleVideoSelector { Width = 600, Height = 500 };
            // Single selection, so itemList normally holds one video.
            dialog.ListView_VideoList.SelectionMode = SelectionMode.Single;

            // Passes the accounts, the cover flag and every required size from the click handler.
            dialog.SetAccounts(_accountIds, isCover, list, false);

            // Local-video visibility comes from ShowLocalVideo, which must be called before the
            // dialog opens to take effect.
            dialog.ShowLocalVideo(isShowLocalVideo);

            if (!ShellWindow.PopupShowDialog("添加视频", dialog, Window.GetWindow(this))) return;

            // Lazily creates the style's ImageItem, as AddImage does.
            if (!_itemList.ContainsKey(_value.Style)) _itemList[_value.Style] = new ImageItem();

            ImageItem imgData = _itemList[_value.Style];
            List<VideoSelectorItem> itemList = dialog.Result.Data;

            // The first video's id becomes the source for later cover-image selection via
            // SetCoverContent.
            _videoId = itemList[0].VideoId; 

            foreach (VideoSelectorItem item in itemList)
            {
                // The video's preview image and name fill the first slot, and its URI and image go
                // into _value.
                imgData.Image1 = item.Image;
                imgData.image1Name = item.VideoName;
                this.Image1.DataContext = imgData;

                _value.VideoUri = item.VideoUri;
                _value.Image1 = item.Image;
                // When no cover is set yet and the style allows it, a 640x360 video's own image
                // becomes the cover in slot two. A video of any other size leaves the cover empty
                // for the user to pick.
                if (imgData.Image2 == null && isCover && item.Width == 640 && item.Height == 360)
                {
                    imgData.Image2 = _value.Image2 = item.Image;
                    imgData.image2Name = _value.Image2Name = item.VideoName;
                    this.Image2.DataContext = imgData;
                }
            }

        }



        private void AddGAVideo(string imageType, List<System.Windows.Size> list)
        {

        }
        #endregion
        #endregion




        /// <summary>
        /// Read only when AddVideo opens its dialog; false by default.
        /// </summary>
        bool isShowLocalVideo = false;

        public void ShowLocalVideo(bool aValue)
        {
            isShowLocalVideo = aValue;
        }


        

        #region IResultFilter<ModuleIdeaContentValue> 成员

        /// <summary>
        /// 验证并返回结果
        /// </summary>
        /// <returns>返回结果</returns>
        public override IResult ResultFilter()
        {
            // The base class's result hook delegates to GetValue, so both entry points run the
            // same checks.
            return GetValue();
        }

        #endregion
        /// <summary>
        /// Validates the title through the title control, gathers text and the current style's
        /// media into _value, then applies that style's rules and returns the first failure or
        /// success. All lengths are byte counts of sanitized text.
        /// </summary>
        public Result<ModuleIdeaContentValue> GetValue()
        {
            try
            {
                // The title control's own check runs first; its failures are returned unchanged.
                Result<KeyValueItem> idea = this.ModuleIdeaTitle_Title.GetValue();
                if (idea.State != ImageState.Ok)
                {
                    return this.Result.Fail(idea.Fails);
                }

                _value.Title = StringHelper.ReplaceSpecialChar(idea.Data.Value);

                // A missing or non-numeric key gives 0. A 0 id is then turned into null below,
                // meaning no word package.
                long aml = MyConvert.ToLong(idea.Data.Key, 0);
                _value.WordPackageId = aml;
                _value.Source = StringHelper.ReplaceSpecialChar(JwTextBox_Source.Text);

                _value.HalfTitle = StringHelper.ReplaceSpecialChar(JwTextBox_HalfTitle.Text);
                _value.Description = StringHelper.ReplaceSpecialChar(JwTextBox_Description.Text);

                // 判断 限制需要验证的长度
                string title = _value.Title;

                int lenTitle = Encoding.Default.GetByteCount(_value.Title);
                int lensource = Encoding.Default.GetByteCount(_value.Source);
                int len = Encoding.Default.GetByteCount(_value.HalfTitle);
                int lenDesc = Encoding.Default.GetByteCount(_value.Description);

                // With a word package, the first 【…】 keyword segment, brackets included, is left
                // out of the title length. For example, "ab【cd】ef" has s=2 and e=5, so Remove(2,
                // 4) leaves "abef" and only those four bytes count.
                if (_value != null && _value.WordPackageId > 0)
                {
                    int s = title.IndexOf("【");
                    int e = title.IndexOf("】", s + 1);
                    lenTitle = Encoding.Default.GetByteCount(title.Remove(s, e - s + 1)); //关键字的长度不需要计算
                }
                else
                {
                    _value.WordPackageId = null;
                }
                // A style with no picks at all fails here, even TextCover, which needs no image
                // for its own rule.
                if (!_itemList.ContainsKey(_value.Style))
                {
                    return this.Result.Fail("没有读取到图片");
                }
                ImageItem imgItem = _itemList[_value.Style];

                // Copies from the current style's ImageItem, so images picked under other styles,
                // which AddImage also wrote into _value, do not leak into the result.
                _value.Image1 = imgItem.Image1;
                _value.Image2 = imgItem.Image2;
                _value.Image3 = imgItem.Image3;
                _value.Image1 = imgItem.Image1;
                _value.Image2 = imgItem.Image2;
                _value.Image3 = imgItem.Image3;

                _value.Image1Name = imgItem.image1Name;
                _value.Image2Name = imgItem.image2Name;
                _value.Image3Name = imgItem.image3Name;

                // Styles missing from this switch skip every length and media check and succeed.
                switch (_value.Style)
                {
                    case EIdeaStyle.ImageCoverOutside:
                    case EIdeaStyle.ImageCoverGraphic:

                        if (string.IsNullOrEmpty(_value.Image1))
                        {
                            return this.Result.Fail("没有读取到图片");
                        }
                        // Bounds are inclusive: a 10-byte or 70-byte title passes and 71 fails;
                        // five Chinese characters under GBK count as 10.
                        if (lenTitle < 10 || lenTitle > 70)
                        {
                            return this.Result.Fail("标题第一行字数只能是10-70字");
                        }
                        break;
                    case EIdeaStyle.ImageCoverInlay:

                        if (string.IsNullOrEmpty(_value.Image1))
                        {
                            return this.Result.Fail("没有读取到图片");
                        }
                        if (lenTitle < 10 || lenTitle > 45)
                        {
                            return this.Result.Fail("标题第一行字数只能是10-45字");
                        }
                        break;
                    case EIdeaStyle.ImageCoverMulti:
                        if (string.IsNullOrEmpty(_value.Image1))
                        {
                            return this.Result.Fail("没有读取到图片");
                        }
                        if (string.IsNullOrEmpty(_value.Image2))
                        {
                            return this.Result.Fail("没有读取到图片2");
                        }
                        if (string.IsNullOrEmpty(_value.Image3))
                        {
                            return this.Result.Fail("没有读取到图片3");
                        }
                        if (lenTitle < 10 || lenTitle > 70)
                        {
                            return this.Result.Fail("标题第一行字数只能是10-70字");
                        }
                        break;
                    // TextCover requires no image and uses tighter limits: a title of 1–16 bytes
                    // and a description of 1–24 bytes.
                    case EIdeaStyle.TextCover:

                        if (lenTitle < 1 || lenTitle > 16)
                        {
                            return this.Result.Fail("标题栏字符数只能是1-16字符数");
                        }
                        if (lenDesc < 1 || lenDesc > 24)
                        {
                            return this.Result.Fail("描述栏第字数只能是1-24字");
                        }
                        break;
                    case EIdeaStyle.ImageCoverText:
                        // For the video styles the video URI must be present; the failure is
                        // logged with the stored id and name before returning.
                        if (_value.VideoUri == null)
                        {
                            Log4Cs.LogHelper.Error(string.Format("VideoUri{0}:VideoName{1}:发生错误,保存", _value.VideoId, _value.VideoName));
                            return this.Result.Fail("封面图视频图片信息获取失败,无法层数据");
                        }
                        // Image2, the cover slot, must be filled for every video style.
                        if (string.IsNullOrEmpty(_value.Image2))
                        {
                            return this.Result.Fail("没有读取到视频");
                        }
                        if (lenTitle < 10 || lenTitle > 70)
                        {
                            return this.Result.Fail("标题第一行字数只能是10-70字");
                        }
                        break;
                    case EIdeaStyle.VideoCover:
                        if (_value.VideoUri == null)
                        {
                            Log4Cs.LogHelper.Error(string.Format("VideoUri{0}:VideoName{1}:发生错误,保存", _value.VideoId, _value.VideoName));
                            return this.Result.Fail("封面图视频图片信息获取失败,无法层数据");
                        }
                        if (string.IsNullOrEmpty(_value.Image2))
                        {
                            return this.Result.Fail("没有读取到视频");
                        }
                        if (lenTitle < 10 || lenTitle > 70)
                        {
                            return this.Result.Fail("标题第一行字数只能是10-70字");
                        }
                        break;
                    case EIdeaStyle.VideoCoverList:
                        if (_value.VideoUri == null)
                        {
                            Log4Cs.LogHelper.Error(string.Format("VideoUri{0}:VideoName{1}:发生错误,保存", _value.VideoId, _value.VideoName));
                            return this.Result.Fail("封面图视频图片信息获取失败,无法层数据");
                        }
                        if (string.IsNullOrEmpty(_value.Image2))
                        {
                            return this.Result.Fail("没有读取到视频");
                        }
                        if (lenTitle < 10 || lenTitle > 70)
                        {
                            return this.Result.Fail("标题第一行字数只能是10-70字");
                        }
                        break;
                }

                return this.Result.Success(_value);
            }
            catch (Exception ex)
            {
                // Any exception during validation is logged and reported as a failure instead of
                // propagating to the dialog.
                Log4Cs.LogHelper.Error("校验标题分类时发生异常", ex);
                return this.Result.Fail("校验标题分类时发生异常");
            }
        }

        

        #region 设值
        /// <summary>
        /// Loads an existing creative for editing. The text boxes fire their TextChanged handlers,
        /// so counters update as the text is set.
        /// </summary>
        public void SetValue(ModuleIdeaContentValue value)
        {
            _value = value;
            // A missing or non-numeric id becomes 0.
            _videoId = Prilarix.Common.MyConvert.ToLong(value.VideoId, 0);

            // A null word-package id becomes an empty key for the title control.
            this.ModuleIdeaTitle_Title.SetValue(new KeyValueItem() { Key = value.WordPackageId == null?"":value.WordPackageId.ToString(), Value =value.Title });
            this.JwTextBox_Source.Text = value.Source;

            this.JwTextBox_HalfTitle.Text = value.HalfTitle;
            this.JwTextBox_Description.Text = value.Description;

            // The style box is disabled, so an edited creative keeps its style.
            this.JwGroupBox_Style.IsEnabled = false;
            // Seeds the style's ImageItem before the style handler runs, so the previews bind to
            // the loaded media. This replaces any picks already stored for that style.
            _itemList[value.Style] = new ImageItem()
            {
                image1Name = value.Image1Name,
                Image1 = value.Image1,
                image2Name = value.Image2Name,
                Image2 = value.Image2,
                Image3 = value.Image3,
                image3Name = value.Image3Name,
                videopath = (string)value.VideoUri
            };
            this.JwGroupBox_Style.SetSelectedByKey(((int)value.Style));

            // Reapplies the panel layout and title limit for the loaded style, reading the key
            // selected just above.
            JwGroupBox_Style_Selected(null);
        }

        #endregion
    }
    }
