using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Thumbnail;
using System.Drawing.Drawing2D;
using System.Windows.Input;
using Image = System.Windows.Controls.Image;
using Size = QuaveNor.Thumbnail.Size;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Windows.Threading;
using EPlatform = Prilarix.Common.EPlatform;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleIdeaContentNew : UserControlPopup, IResultFilter<List<ModuleIdeaContentValue>>
    {
        /// <summary>
        /// Set from the constructor argument. Any value other than OBJECTIVE_TYPE_CLASSIC shows the
        /// half-screen title panel at start. In GetValue's combined mode, such a value also adds a
        /// 0-20 byte check on that title for the picture styles.
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.OBJECTIVE_TYPE_CLASSIC;
        /// <summary>
        /// Material picked for each style, keyed by style, so switching the style selector keeps
        /// what was picked under other styles. AddSelectImage and AddSelectVideo create a style's
        /// list on first use, and the delete handler removes slots from it.
        /// </summary>
        private Dictionary<QuaveNor.Feed.Lanmenia.EIdeaStyle, List<ImageItem>> mImages = new Dictionary<EIdeaStyle, List<ImageItem>>();
        /// <summary>
        /// Result object reused by every GetValue call; the value returned by its Fail or Success
        /// call is what GetValue returns.
        /// </summary>
        public Result<List<ModuleIdeaContentValue>> Result { get; private set; } = new Result<List<ModuleIdeaContentValue>>();
        /// <summary>
        /// Output list that GetValue fills and passes to Success. It is cleared at the start of
        /// each call, and in the combined mode it grows by one batch of records per title.
        /// </summary>
        private List<ModuleIdeaContentValue> mValuesV = new List<ModuleIdeaContentValue>();
        /// <summary>
        /// Working batch of records built from the stored material, for one title in the combined
        /// mode or for all titles in the matched mode. It is cleared before each batch, so each
        /// title gets new record objects.
        /// </summary>
        private List<ModuleIdeaContentValue> mValues = new List<ModuleIdeaContentValue>();
        /// <summary>
        /// Template for the current creative. It holds the selected style, which the click and
        /// style handlers update, plus the title list, word-package ids and text fields that
        /// GetValue copies into every output record.
        /// </summary>
        private ModuleIdeaContentValue mValue = new ModuleIdeaContentValue();

        /// <summary>
        /// Every video chosen through CommSelectVideo is appended here across calls; the delete
        /// handler only touches mImages and does not remove entries from this list.
        /// </summary>
        public List<VideoSelectorItem> SelectorVideos = new List<VideoSelectorItem>();
        /// <summary>
        /// Account ids handed to the image and video pickers and to every material control.
        /// SetAccount appends to this list, so repeated calls accumulate ids.
        /// </summary>
        private List<long> mAccountIds = new List<long>();
        /// <summary>
        /// One material slot. Picture styles use up to three image paths with display names; video
        /// styles use a cover image, a thumbnail, a video id and a URI. Setters raise
        /// PropertyChanged, so a listener sees a slot that is filled later.
        /// </summary>
        public class ImageItem : INotifyPropertyChanged
        {
            private MyUriEx video_;
            private int mId = 0;
            private long _videoId;
            private string mImage1 = null;
            private string mImage1Name = null;
            private string mImage2 = null;
            private string mImage2Name = null;
            private string mImage3 = null;
            private string mImage3Name = null;

            /// <summary>
            /// Style the slot was created for; the delete handler uses it to find which mImages
            /// list to remove the slot from.
            /// </summary>
            public EIdeaStyle Style;
            public long videoId
            {
                get => _videoId; 
                set
                {
                    _videoId = value;
                    NotifyPropertyChanged("videoId");
                }
            }

            public int Id
            {
                get => mId;
                set
                {
                    mId = value;
                    NotifyPropertyChanged("Id");
                }
            }
            public string Image1
            {
                get => mImage1;
                set
                {
                    mImage1 = value;
                    NotifyPropertyChanged("Image1");
                }
            }

            public string image1Name
            {
                get => mImage1Name;
                set
                {
                    mImage1Name = value;
                    NotifyPropertyChanged("image1Name");
                }
            }

            /// <summary>
            /// Unlike the other properties, VideoUri raises no PropertyChanged, so a later change
            /// to it is not announced to listeners.
            /// </summary>
            public MyUriEx VideoUri { get => video_; set => video_ = value; }

            public string Image2
            {
                get => mImage2;
                set
                {
                    mImage2 = value;
                    NotifyPropertyChanged("Image2");
                }
            }

            public string image2Name
            {
                get => mImage2Name;
                set
                {
                    mImage2Name = value;
                    NotifyPropertyChanged("image2Name");
                }
            }
            public string Image3
            {
                get => mImage3;
                set
                {
                    mImage3 = value;
                    NotifyPropertyChanged("Image3");
                }
            }

            public string image3Name
            {
                get => mImage3Name;
                set
                {
                    mImage3Name = value;
                    NotifyPropertyChanged("image3Name");
                }
            }

            /// <summary>
            /// Fills the first empty slot in the order Image1, Image2, Image3 and returns whether
            /// room is left afterwards. It returns true after filling Image1 or Image2, and false
            /// after filling Image3 or when all three were already set; in that last case the image
            /// is not stored. AddSelectImage uses false as the signal to finish this item and start
            /// a new one.
            /// </summary>
            public bool Add(string image, string imageName)
            {
                if (string.IsNullOrEmpty(Image1))
                {
                    Image1 = image;
                    image1Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(Image2))
                {
                    Image2 = image;
                    image2Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(Image3))
                {
                    // Returning false here, although the image was stored, marks the item as now
                    // full.
                    Image3 = image;
                    image3Name = imageName;
                    return false;
                }
                return false;
            }

            /// <summary>
            /// True only when all three paths are non-empty; AddSelectImage uses it to find a
            /// partly filled three-image slot to continue.
            /// </summary>
            public bool IsFull => !string.IsNullOrEmpty(Image1) && !string.IsNullOrEmpty(Image2) && !string.IsNullOrEmpty(Image3);

            /// <summary>
            /// True when at least one path is set; lets AddSelectImage keep a partly filled slot
            /// left over after the last picked image.
            /// </summary>
            public bool HasItem => !string.IsNullOrEmpty(Image1) || !string.IsNullOrEmpty(Image2) || !string.IsNullOrEmpty(Image3);

            public event PropertyChangedEventHandler PropertyChanged;

            public void NotifyPropertyChanged(string property)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            }

            /// <summary>
            /// Copies every field except Id, which stays at its default on the copy.
            /// </summary>
            public ImageItem Copy()
            {
                return new ImageItem()
                {
                    videoId = this.videoId,
                    Image1 = this.Image1,
                    image1Name = this.image1Name,
                    Image2 = this.Image2,
                    image2Name = this.image2Name,
                    Image3 = this.Image3,
                    image3Name = this.image3Name,
                    Style = this.Style,
                    VideoUri = this.VideoUri,
                };
            }
        }
        /// <summary>
        /// Builds the controls and wires their change events. The style selector stays hidden until
        /// SetAccount shows it, and the description panel starts hidden until a style that uses it
        /// is chosen.
        /// </summary>
        public ModuleIdeaContentNew(EObjectiveType _mObjectiveType)
        {
            InitializeComponent();
            JwGroupBox_Style.Visibility = Visibility.Collapsed;
            panel_Description.Visibility = Visibility.Hidden;
            this.mObjectiveType = _mObjectiveType;
            // Non-classic objectives start with the half-screen title panel visible; the style
            // handler may change this again.
            if (this.mObjectiveType!= EObjectiveType.OBJECTIVE_TYPE_CLASSIC)
            {
                panel_HalfTitle.Visibility = Visibility.Visible;
            }
            else
            {
                panel_HalfTitle.Visibility = Visibility.Collapsed;
            }

            JwTextBox_HalfTitle.TextChanged += JwTextBox_HalfTitle_TextChanged;
            this.JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
            this.JwTextBox_Source.TextChanged += JwTextBox_Source_TextChanged;
            this.JwTextBox_Description.TextChanged += jwTextBox_Description_Change;

            JwButton_SelectImage.Click += JwButton_SelectImage_Click;
            this.JwGroupBox_Distribution.Selected += JwGroupBox_Distribution_Selected;
            // Editing the title list reuses the distribution handler with a null item, only to
            // refresh the counters through UpdateInfo.
            ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.TextChanged += (a, b) => JwGroupBox_Distribution_Selected(null);
        }

        private void JwGroupBox_Distribution_Selected(KeyValueItem obj)
        {
            UpdateInfo();
        }

        /// <summary>
        /// Refreshes the three counters from the distribution mode, the selected style's material
        /// list and the title lines. When the distribution key is 1 the creative count is materials
        /// times titles, so 3 materials and 4 titles give 12. Otherwise it is the material count,
        /// which matches the one-to-one pairing in GetValue.
        /// </summary>
        private void UpdateInfo()
        {
            var num = MyConvert.ToInt(JwGroupBox_Distribution.GetSelectedKey());
            var num2 = MyConvert.ToInt(JwGroupBox_Style.GetSelectedKey());
            // No material for the selected style, or a selector key that is not a stored style,
            // counts as an empty list instead of failing the lookup.
            var list = mImages.Count == 0 || !mImages.ContainsKey((EIdeaStyle)num2) ? new List<ImageItem>() : mImages[(EIdeaStyle)num2];
            var titleList = ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.GetLinesText();
            if (titleList == null) titleList = new List<string>();
            // A style key of 16 or 32 labels the material counter as video material; every other
            // key labels it as image material.
            JwLabelBlock_Material.LeftText = MyConvert.ToInt(JwGroupBox_Style.GetSelectedKey()) == 16 || MyConvert.ToInt(JwGroupBox_Style.GetSelectedKey()) == 32 ? "视频素材：" : "图片素材：";
            JwLabelBlock_Material.RightText = list.Count.ToString();
            JwLabelBlock_Title.LeftText = "想法标题：";
            JwLabelBlock_Title.RightText = titleList.Count.ToString();
            JwLabelBlock_Gen.LeftText = "可供选择想法数：";
            JwLabelBlock_Gen.RightText = num == 1 ? (list.Count * titleList.Count).ToString() : list.Count.ToString();
        }

        /// <summary>
        /// Clicking the material panel opens the same picker as the select button.
        /// </summary>
        private void WrapPanel_Images_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_SelectImage_Click(JwButton_SelectImage, null);
        }

        /// <summary>
        /// Same as the panel click: opens the picker for the selected style.
        /// </summary>
        private void addStyleImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_SelectImage_Click(JwButton_SelectImage, null);
        }

        private void addMaterial_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_SelectImage_Click(JwButton_SelectImage, null);
        }

        /// <summary>
        /// Stores the account ids used by the pickers and material controls, hands the first id to
        /// the title list control, and makes the style selector visible so material can be picked.
        /// </summary>
        public void SetAccount(List<long> accountIds)
        {
            mAccountIds.AddRange(accountIds);

            if (accountIds != null && accountIds.Count > 0)
            {
                ModuleIdeaTitle_TitleList.SetAccount(accountIds[0]);
            }
            JwGroupBox_Style.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 选择图片样式
        /// </summary>
        /// <param name="Obj"></param>
        private void JwGroupBox_Style_Selected(KeyValueItem Obj)
        {
            // Rebuilds the material panel for the newly selected style from mImages, so each style
            // shows only its own slots. Slots stored under another style stay in mImages but are
            // not shown.
            WrapPanel_Images.Children.Clear();
            var IdeaType = JwGroupBox_Style.GetSelectedKey();
            // With no selection the panel stays empty and the style in mValue is unchanged.
            if (IdeaType == null) return;
            mValue.Style = (EIdeaStyle)Convert.ToInt32(IdeaType);
            if (!mImages.TryGetValue(mValue.Style, out var itemList)) itemList = new List<ImageItem>();
            if (itemList.Count > 0)
            {
                // Each stored slot gets the control for its style, with the delete handler
                // attached. Big, small, native and atlas styles get a single-image control, the
                // three-image style gets a three-image control, and the video styles get a video
                // control.
                foreach (var item in itemList)
                {
                    switch (mValue.Style)
                    {
                        case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE:
                        case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE:
                        case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_CONCERN:
                        case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_ATLAS
                        : //场景建议 & 转化目标图集:
                            var element = new ImageSingle(mAccountIds, item);
                            element.DeleteEvent += HuichuanIdeaImages_DeleteEvent;
                            WrapPanel_Images.Children.Add(element);
                            break;
                        case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE: //场景建议 & 转化目标三图
                            var element2 = new ImageThree(mAccountIds, item);
                            element2.DeleteEvent += HuichuanIdeaImages_DeleteEvent;
                            WrapPanel_Images.Children.Add(element2);
                            break;
                        case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO: //场景建议 & 转化目标大视频
                        case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI: //场景建议 & 转化目标mini视频
                            var element3 = new ImageVideo(mAccountIds, item);
                            element3.DeleteEvent += HuichuanIdeaImages_DeleteEvent;
                            WrapPanel_Images.Children.Add(element3);
                            break;
                        case EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE: //场景建议 & 转化目标动态创意视频
                            var element4 = new ImageVideo(mAccountIds, item);
                            element4.DeleteEvent += HuichuanIdeaImages_DeleteEvent;
                            WrapPanel_Images.Children.Add(element4);
                            break;
                        default:
                            break;
                    }
                }
            }
            // The button text is reset first and is replaced only for the video styles below.
            JwButton_SelectImage.Content = "添加素材";
            // Sets which text panels are shown for the style. The native picture-and-text style
            // only shows the description panel and leaves the source and half-title panels as the
            // previous style left them.
            switch (mValue.Style)
            {
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE: //场景建议 & 转化目标大图
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE: //场景建议 & 转化目标小图
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE: //场景建议 & 转化目标三图
                    panel_Source.Visibility = Visibility.Visible;
                    panel_Description.Visibility = Visibility.Hidden;
                    if (this.mObjectiveType == EObjectiveType.OBJECTIVE_TYPE_MOBILE_APPS || this.mObjectiveType == EObjectiveType.OBJECTIVE_TYPE_CUSTOM)
                    {
                        panel_HalfTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        panel_HalfTitle.Visibility = Visibility.Collapsed;
                    }
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_CONCERN: //场景建议 & 转化目标原生图文
                    panel_Description.Visibility = Visibility.Visible;
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_ATLAS: //场景建议 & 转化目标图集
                    panel_Source.Visibility = Visibility.Visible;
                    panel_Description.Visibility = Visibility.Hidden;
                    panel_HalfTitle.Visibility = Visibility.Collapsed;
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO: //场景建议 & 转化目标大视频
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI: //场景建议 & 转化目标mini视频
                case EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE: //场景建议 & 转化目标动态创意视频
                    JwButton_SelectImage.Content = "选择视频";
                    panel_Source.Visibility = Visibility.Visible;
                    panel_HalfTitle.Visibility = Visibility.Visible;
                    panel_Description.Visibility = Visibility.Hidden;
                    break;
                default:
                    break;
            }
            UpdateInfo();
        }

        /// <summary>
        /// The counters show Encoding.Default byte counts after ReplaceSpecialChar, the same
        /// measure GetValue checks its limits against, so a multi-byte character counts as more
        /// than one.
        /// </summary>
        private void jwTextBox_Description_Change(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_Description.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_Description.Text));
        }

        private void JwTextBox_Source_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_Source.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_Source.Text));
        }

        private void JwTextBox_HalfTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_HalfTitle.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_HalfTitle.Text));
        }

        /// <summary>
        /// 选择文件添加图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_SelectImage_Click(object sender, RoutedEventArgs e)
        {
            // Picks images for picture styles and videos for the three video styles, passing the
            // required sizes to the picker. The big-picture style passes 640x360. The large-video
            // style passes 1280x720 and 1920x1080 and also sets the picker's long-video flag.
            var isSelectImage = true;
            var IdeaType = JwGroupBox_Style.GetSelectedKey();
            // The style read from the selector is stored in mValue before picking, because
            // CommSelectVideo adds the chosen videos under mValue.Style.
            if (IdeaType == null) return; mValue.Style = (EIdeaStyle)Convert.ToInt32(IdeaType);
            if (mValue.Style == EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO ||
                mValue.Style == EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI ||
                mValue.Style == EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE
            ) isSelectImage = false;
            List<System.Windows.Size> sizes = new List<System.Windows.Size>();
            switch (mValue.Style)
            {
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE: sizes.Add(new System.Windows.Size(640, 360)); break;  //场景建议 & 转化目标大图
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE: sizes.Add(new System.Windows.Size(150, 100)); break; //场景建议 & 转化目标小图
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_ATLAS: sizes.Add(new System.Windows.Size(1080, 1920)); break; //场景建议 & 转化目标图集
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE: sizes.Add(new System.Windows.Size(150, 100)); break;  //场景建议 & 转化目标三图
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_CONCERN: sizes.Add(new System.Windows.Size(290, 145)); break; //场景建议 & 转化目标原生图文
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO://场景建议 & 转化目标大视频 
                    sizes.Add(new System.Windows.Size(1280, 720));
                    sizes.Add(new System.Windows.Size(1920, 1080));
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI: //场景建议 & 转化目标mini视频
                case EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE: //场景建议 & 转化目标动态创意视频
                    sizes.Add(new System.Windows.Size(720, 1280));
                    sizes.Add(new System.Windows.Size(1080, 1920));
                    break;
                // Styles not listed pass an empty size list.
                default:
                    break;
            }

            // The counters refresh after the picker closes, whether or not anything was chosen.
            if (isSelectImage) { CommSelectImage(ConvertListSize(sizes)); UpdateInfo(); return; }

            CommSelectVideo(mValue.Style == EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO, sizes);
            UpdateInfo();
        }

        /// <summary>
        /// Expects a List&lt;System.Windows.Size&gt; and converts each entry to the thumbnail Size,
        /// truncating the double width and height to int.
        /// </summary>
        private List<Size> ConvertListSize(object sizesObj)
        {
            var sizes = new List<Size>();
            foreach (var item in sizesObj as List<System.Windows.Size>)
            {
                sizes.Add(new Size() { Width = (int)item.Width, Height = (int)item.Height });
            }
            return sizes;
        }

        /// <summary>
        /// 选择图片
        /// </summary>
        private void CommSelectImage(List<Size> sizes)
        {
            // Opens a multi-select image picker limited to the given sizes, with smart covers
            // hidden.
            var select = new ModuleImageSelector() { Width = 600, Height = 500 };
            // The sizes are copied into new Size objects before they are handed to the picker.
            var imageSizes = new List<Size>();

            foreach (var item in sizes)
            {
                imageSizes.Add(new Size()
                {
                    Width = item.Width,
                    Height = item.Height
                });
            }
            select.SetAccounts(mAccountIds, imageSizes);
            select.SmartCovers.Visibility = Visibility.Collapsed;
            select.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // When the dialog does not report success, or its data is null, nothing is added.
            if (!ShellWindow.PopupShowDialog("添加素材", select, Window.GetWindow(this))) return;
            var selectImageItems = select.Result.Data;
            if (selectImageItems == null) return;
            // The style is read again from the selector after the dialog closes, and the chosen
            // images are stored under it.
            var IdeaType = JwGroupBox_Style.GetSelectedKey();
            if (IdeaType == null) return;
            mValue.Style = (EIdeaStyle)Convert.ToInt32(IdeaType);
            AddSelectImage(mValue.Style, selectImageItems);
        }

        /// <summary>
        /// 选择视频
        /// </summary>
        private void CommSelectVideo(bool showLongVideo = false, List<System.Windows.Size> sizes = null)
        {
            // Opens a multi-select video picker for the account ids, passing showLongVideo and
            // sizes through. Selected videos go both into SelectorVideos and, through
            // AddSelectVideo, into the slot list of the style held in mValue.
            var select = new ModuleVideoSelector() { Width = 600, Height = 500 };

            select.SetAccounts(mAccountIds, showLongVideo, sizes); //获取视频信息
            select.ListView_VideoList.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            if (ShellWindow.PopupShowDialog("选择视频", select, Window.GetWindow(this)))
            {
                var selectVideoItems = select.Result.Data;
                SelectorVideos.AddRange(selectVideoItems);
                AddSelectVideo(mValue.Style, selectVideoItems);
            }
        }

        /// <summary>
        /// Resizes an image file to 640x360 when _isHorizontal is true, else to 720x1280, and saves
        /// it as a PNG temporary file under the download material path. It then copies that file
        /// into the user material folder under a name built from MyMD5.Encrypt of the temporary
        /// file plus ".png", and deletes the temporary file asynchronously. Any exception is logged
        /// and null is returned, so callers must handle null.
        /// </summary>
        public string GetImageFile(string file, bool _isHorizontal = true)
        {
            try
            {
                string copyFilePath = null;
                if (_isHorizontal)
                {
                    //压缩素材图片分辨率
                    var temp = Config.GetUserMaterialPath(EPlatform.Huichuan_1);
                    // A new GUID file name keeps repeated calls from writing to the same temporary
                    // file.
                    var recentFile = Path.Combine(Config.GetDownMaterialFilePath("temp"), MyGuid.NewGuid() + ".png");
                    MaterialHelper.SaveBitmap(MaterialHelper.ResizeImage(new Bitmap(file), 640, 360, InterpolationMode.HighQualityBicubic), //需要压缩的图片路径image图片
                                      recentFile, //需要供成的目标图片路径
                                     ImageFormat.Png);
                    var fileMd5 = MyMD5.Encrypt(recentFile);
                    copyFilePath = Path.Combine(temp, fileMd5 + ".png");
                    // File.Copy throws when the target exists, so an existing file with the same
                    // name is reused instead of copied again.
                    if (!File.Exists(copyFilePath))
                    {
                        File.Copy(recentFile, copyFilePath);
                    }
                    FileManager.AsynDeleteFile(recentFile);
                }
                else
                {
                    var temp = Config.GetUserMaterialPath(EPlatform.Huichuan_1);
                    var recentFile = Path.Combine(Config.GetDownMaterialFilePath("temp"), MyGuid.NewGuid() + ".png");
                    MaterialHelper.SaveBitmap(MaterialHelper.ResizeImage(new Bitmap(file), 720, 1280, InterpolationMode.HighQualityBicubic), //需要压缩的图片路径image图片
                                      recentFile, //需要供成的目标图片路径
                                     ImageFormat.Png);
                    var fileMd5 = MyMD5.Encrypt(recentFile);
                    copyFilePath = Path.Combine(temp, fileMd5 + ".png");
                    if (!File.Exists(copyFilePath))
                    {
                        File.Copy(recentFile, copyFilePath);
                    }
                    FileManager.AsynDeleteFile(recentFile);
                }
                return copyFilePath;
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error("GetImageFile", ex);
                return null;
            }
        }
        /// <summary>
        /// Filter step of the popup; returns the same result as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Collects the titles from the title control, the source, half-title and description text,
        /// and the material stored for the selected style. It then builds the output records,
        /// validates each one, and returns the first failure message or Success with mValuesV. The
        /// distribution key decides the mode: 1 pairs every title with every material, and any
        /// other value pairs title i with material i and needs equal counts. Any exception is
        /// logged and reported as a generic validation failure.
        /// </summary>
        public Result<List<ModuleIdeaContentValue>> GetValue()
        {
            try
            {
                // Cleared first so records from an earlier call are not carried over.
                mValues.Clear();
                mValuesV.Clear();
                mValue.TitleList = new List<string>();
                mValue.WordPackageIds = new List<long>();
                var WordPackageIds = new List<long>();

                // The title control is told whether the native picture-and-text style is selected
                // before it returns its values.
                ModuleIdeaTitle_TitleList.isGif = mValue.Style == EIdeaStyle.GDT_FEEDS_DRESS_STYLE_CONCERN;
                var titleResult = ModuleIdeaTitle_TitleList.GetValue();
                // A failure from the title control is passed on with its own messages.
                if (titleResult.State != EResultState.Success) return this.Result.Fail(titleResult.Fails);

                // Each title entry carries its text in Value and a word-package id in Key.
                // WordPackageIds keeps one id per title, 0 included, so index i lines up with
                // title i; mValue.WordPackageIds keeps only the positive ids.
                foreach (var item in titleResult.Data)
                {
                    mValue.TitleList.Add(StringHelper.ReplaceSpecialChar(item.Value));
                    WordPackageIds.Add(MyConvert.ToLong(item.Key));
                    if (MyConvert.ToLong(item.Key) > 0) mValue.WordPackageIds.Add(MyConvert.ToLong(item.Key));
                }
                // Special characters are replaced before the text is stored, and the byte lengths
                // below are taken from the replaced text.
                mValue.Source = StringHelper.ReplaceSpecialChar(JwTextBox_Source.Text);
                mValue.HalfTitle = StringHelper.ReplaceSpecialChar(JwTextBox_HalfTitle.Text);
                mValue.Description = StringHelper.ReplaceSpecialChar(JwTextBox_Description.Text);
                //标题
                var titles = mValue.TitleList;
                //推荐语
                var textSource = Encoding.Default.GetByteCount(mValue.Source);
                //半屏点击标题
                var half = Encoding.Default.GetByteCount(mValue.HalfTitle);
                //视频简介
                var textDespacrition = Encoding.Default.GetByteCount(mValue.Description);

                // Titles are checked before material, so with neither present the user is asked
                // for titles.
                if (titles.Count == 0)
                {
                    return this.Result.Fail("请添加 标题");
                }
                // Only material stored under the currently selected style is used; material picked
                // under other styles is ignored.
                mImages.TryGetValue(mValue.Style, out var Images);
                if (Images == null || Images.Count <= 0)
                {
                    return this.Result.Fail("请添加 素材");
                }

                //根据素材组合标题
                if (MyConvert.ToInt(JwGroupBox_Distribution.GetSelectedKey()) == 1)
                {
                    // In combined mode every material slot becomes a new record for each title, so
                    // 2 titles and 3 slots give 6 records, grouped in title order. The title's
                    // byte length is checked for each record, so one title outside its range fails
                    // the whole call.
                    for (int i = 0; i < titles.Count; i++)
                    {
                        //获取创意长度
                        var titleLength = Encoding.Default.GetByteCount(titles[i]);

                        // mValues is emptied for each title so new record objects are created,
                        // while mValuesV keeps the records of earlier titles.
                        mValues.Clear();
                        foreach (var item in Images)
                        {
                            mValues.Add(new ModuleIdeaContentValue()
                            {
                                Image1 = item.Image1,
                                Image1Name = item.image1Name,
                                Image2 = item.Image2,
                                Image2Name = item.image2Name,
                                Image3 = item.Image3,
                                Image3Name = item.image3Name,
                                VideoUri = item.VideoUri,
                                VideoId = item.videoId
                            });
                        }
                        if (mValues.Count == 0) return this.Result.Fail("请添加 素材");
                        //必须有素材 和 标题
                        var trangIndex = 0;
                        // trangIndex is the 1-based position of the record within this title's
                        // batch and is used in the three-image messages.
                        foreach (var item in mValues)
                        {
                            trangIndex++;
                            item.Title = titles[i];
                            // A word-package id of 0 is stored as null, meaning that title has no
                            // word package.
                            item.WordPackageId = WordPackageIds[i] != 0 ? WordPackageIds[i] : null;
                            item.Style = mValue.Style;
                            item.Source = mValue.Source;
                            item.HalfTitle = mValue.HalfTitle;
                            item.Description = mValue.Description;

                            // Limits in Encoding.Default bytes. Big picture and three images need
                            // a 10-70 title, and small picture needs 10-45; for non-classic
                            // objectives these three styles also allow a half-screen title of at
                            // most 20. The native style checks the title as a 1-16 recommendation
                            // and the description at 1-24. Video styles need a video URI, a
                            // thumbnail in Image2, a half-screen title of at most 20 and a 10-70
                            // title. The atlas style has no checks here.
                            switch (item.Style)
                            {
                                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE: //场景建议 & 转化目标大图
                                    if (string.IsNullOrEmpty(item.Image1)) return this.Result.Fail("请选择素材");
                                    if (titleLength < 10 || titleLength > 70) return this.Result.Fail("创意标题长度不符合要求[10-70]");
                                    if (this.mObjectiveType != EObjectiveType.OBJECTIVE_TYPE_CLASSIC)
                                    {
                                        if (half < 0 || half > 20) return this.Result.Fail("点击跳转标题长度不符合要求[0-20]");
                                    }
                                    break;
                                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE: //场景建议 & 转化目标小图
                                    if (string.IsNullOrEmpty(item.Image1)) return this.Result.Fail("请选择素材");
                                    if (titleLength < 10 || titleLength > 45) return this.Result.Fail("创意标题长度不符合要求[10-45]");
                                    if (this.mObjectiveType != EObjectiveType.OBJECTIVE_TYPE_CLASSIC)
                                    {
                                        if (half < 0 || half > 20) return this.Result.Fail("点击跳转标题长度不符合要求[0-20]");
                                    }
                                    break;
                                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE: //场景建议 & 转化目标三图
                                    if (string.IsNullOrEmpty(item.Image1)) return this.Result.Fail("请选择素材");
                                    if (string.IsNullOrEmpty(item.Image2)) return this.Result.Fail($"请选择第{trangIndex}个素材");
                                    if (string.IsNullOrEmpty(item.Image3)) return this.Result.Fail($"请选择第{trangIndex}个素材");
                                    if (titleLength < 10 || titleLength > 70) return this.Result.Fail("创意标题长度不符合要求[10-70]");
                                    if (this.mObjectiveType != EObjectiveType.OBJECTIVE_TYPE_CLASSIC)
                                    {
                                        if (half < 0 || half > 20) return this.Result.Fail("点击跳转标题长度不符合要求[0-20]");
                                    }
                                    break;
                                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_CONCERN: //场景建议 & 转化目标原生图文  原创标题
                                    // In this style the title entries serve as the recommendation
                                    // text, hence the 1-16 range and its message.
                                    if (titleLength < 1 || titleLength > 16) return this.Result.Fail("推荐语长度不符合要求[1-16]");
                                    if (textDespacrition < 1 || textDespacrition > 24) return this.Result.Fail("视频简介长度不符合要求[1-24]");
                                    break;
                                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO: //场景建议 & 转化目标大视频
                                    if (item.VideoUri == null)
                                    {
                                        // The id and name of the record without a video URI are
                                        // logged before the failure is returned.
                                        LogManager.Logger.Error($"视频不存在： {item.VideoId} {item.VideoName}");
                                        return this.Result.Fail("请选择视频");
                                    }
                                    if (string.IsNullOrEmpty(item.Image2)) return this.Result.Fail("请选择视频缩略图");
                                    // Unlike the picture styles, this half-title limit applies to
                                    // video styles whatever the objective type.
                                    if (half > 20) return this.Result.Fail("点击跳转标题长度不符合要求[0-20]");
                                    if (titleLength < 10 || titleLength > 70) { return this.Result.Fail("创意标题长度不符合要求[10-70]"); }
                                    break;
                                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI: //场景建议 & 转化目标mini视频
                                    if (item.VideoUri == null)
                                    {
                                        LogManager.Logger.Error($"视频不存在： {item.VideoId} {item.VideoName}");
                                        return this.Result.Fail("请选择视频");
                                    }
                                    if (string.IsNullOrEmpty(item.Image2)) return this.Result.Fail("请选择视频缩略图");
                                    if (half > 20) return this.Result.Fail("点击跳转标题长度不符合要求[0-20]");
                                    if (titleLength < 10 || titleLength > 70) { return this.Result.Fail("创意标题长度不符合要求[10-70]"); }
                                    break;
                                case EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE: //场景建议 & 转化目标动态创意视频
                                    if (item.VideoUri == null)
                                    {
                                        LogManager.Logger.Error($"视频不存在： {item.VideoId} {item.VideoName}");
                                        return this.Result.Fail("请选择视频");
                                    }
                                    if (string.IsNullOrEmpty(item.Image2)) return this.Result.Fail("请选择视频缩略图");
                                    if (half > 20) return this.Result.Fail("点击跳转标题长度不符合要求[0-20]");
                                    if (titleLength < 10 || titleLength > 70) { return this.Result.Fail("创意标题长度不符合要求[10-70]"); }
                                    break;
                                default:
                                    break;
                            }
                        }
                        // The validated batch for this title is appended, so the output is grouped
                        // by title.
                        mValuesV.AddRange(mValues);
                    }
                }
                else
                {
                    //--- 素材必须和标题相对应
                    foreach (var item in Images)
                    {
                        // Matched mode makes one record per slot in slot order; title i is later
                        // paired with slot i.
                        mValues.Add(new ModuleIdeaContentValue()
                        {
                            Image1 = item.Image1,
                            Image1Name = item.image1Name,
                            Image2 = item.Image2,
                            Image2Name = item.image2Name,
                            Image3 = item.Image3,
                            Image3Name = item.image3Name,
                            VideoUri = item.VideoUri,
                            VideoId = item.videoId
                        });
                    }
                    if (mValues.Count == 0) return this.Result.Fail("请添加 素材");
                    // The counts must be equal, so 3 titles and 2 slots fail here.
                    if (mValues.Count != titles.Count) return this.Result.Fail("创意标题量与素材比不匹配");
                    //必须有素材 和 标题
                    for (int i = 0; i < mValues.Count; i++)
                    {
                        //获取创意长度
                        var titleLength = Encoding.Default.GetByteCount(titles[i]);
                        mValues[i].Title = titles[i];
                        // As in the combined mode, an id of 0 becomes null.
                        mValues[i].WordPackageId = WordPackageIds[i] != 0 ? WordPackageIds[i] : null;
                        mValues[i].Style = mValue.Style;
                        mValues[i].Source = mValue.Source;
                        mValues[i].HalfTitle = mValue.HalfTitle;
                        mValues[i].Description = mValue.Description;
                        // Matched mode checks the same title ranges and material slots as the
                        // combined mode. For all picture and video styles, however, it requires
                        // the source text to be 1-16 bytes instead of checking the half-screen
                        // title. The native style again checks the title at 1-16 and the
                        // description at 1-24.
                        switch (mValues[i].Style)
                        {
                            case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE: //场景建议 & 转化目标大图
                                if (string.IsNullOrEmpty(mValues[i].Image1)) return this.Result.Fail("请选择素材");
                                if (titleLength < 10 || titleLength > 70) return this.Result.Fail("创意标题长度不符合要求[10-70]");
                                if (textSource < 1 || textSource > 16) return this.Result.Fail("点击跳转标题长度不符合要求[1-16]");
                                break;
                            case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE: //场景建议 & 转化目标小图
                                if (string.IsNullOrEmpty(mValues[i].Image1)) return this.Result.Fail("请选择素材");
                                if (titleLength < 10 || titleLength > 45) return this.Result.Fail("创意标题长度不符合要求[10-45]");
                                if (textSource < 1 || textSource > 16) return this.Result.Fail("点击跳转标题长度不符合要求[1-16]");
                                break;
                            case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE: //场景建议 & 转化目标三图
                                if (string.IsNullOrEmpty(mValues[i].Image1)) return this.Result.Fail("请选择素材");
                                // i + 1 is the 1-based material number shown in the message.
                                if (string.IsNullOrEmpty(mValues[i].Image2)) return this.Result.Fail($"请选择第{i + 1}个素材");
                                if (string.IsNullOrEmpty(mValues[i].Image3)) return this.Result.Fail($"请选择第{i + 1}个素材");
                                if (titleLength < 10 || titleLength > 70) return this.Result.Fail("创意标题长度不符合要求[10-70]");
                                if (textSource < 1 || textSource > 16) return this.Result.Fail("点击跳转标题长度不符合要求[1-16]");
                                break;
                            case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_CONCERN: //场景建议 & 转化目标原生图文
                                if (titleLength < 1 || titleLength > 16) return this.Result.Fail("推荐语长度不符合要求[1-16]");
                                if (textDespacrition < 1 || textDespacrition > 24) return this.Result.Fail("视频简介长度不符合要求[1-24]");
                                break;
                            case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO: //场景建议 & 转化目标大视频
                                if (mValues[i].VideoUri == null)
                                {
                                    LogManager.Logger.Error($"视频不存在： {mValues[i].VideoId} {mValues[i].VideoName}");
                                    return this.Result.Fail("请选择视频");
                                }
                                if (string.IsNullOrEmpty(mValues[i].Image2)) return this.Result.Fail("请选择视频缩略图");
                                if (titleLength < 10 || titleLength > 70) return this.Result.Fail("创意标题长度不符合要求[10-70]");
                                if (textSource < 1 || textSource > 16) return this.Result.Fail("点击跳转标题长度不符合要求[1-16]");
                                break;
                            case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI: //场景建议 & 转化目标mini视频
                                if (mValues[i].VideoUri == null)
                                {
                                    LogManager.Logger.Error($"视频不存在： {mValues[i].VideoId} {mValues[i].VideoName}");
                                    return this.Result.Fail("请选择视频");
                                }
                                if (string.IsNullOrEmpty(mValues[i].Image2)) return this.Result.Fail("请选择视频缩略图");
                                if (titleLength < 10 || titleLength > 70) return this.Result.Fail("创意标题长度不符合要求[10-70]");
                                if (textSource < 1 || textSource > 16) return this.Result.Fail("点击跳转标题长度不符合要求[1-16]");
                                break;
                            case EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE: //场景建议 & 转化目标动态创意视频
                                if (mValues[i].VideoUri == null)
                                {
                                    LogManager.Logger.Error($"视频不存在： {mValues[i].VideoId} {mValues[i].VideoName}");
                                    return this.Result.Fail("请选择视频");
                                }
                                if (string.IsNullOrEmpty(mValues[i].Image2)) return this.Result.Fail("请选择视频缩略图");
                                if (titleLength < 10 || titleLength > 70) return this.Result.Fail("创意标题长度不符合要求[10-70]");
                                if (textSource < 1 || textSource > 16) return this.Result.Fail("点击跳转标题长度不符合要求[1-16]");
                                break;
                            default:
                                break;
                        }
                    }
                    mValuesV.AddRange(mValues);
                }
                // Reached only when every record passed its style's checks.
                return this.Result.Success(mValuesV);
            }
            catch (Exception ex)
            {
                // The exception detail goes to the log only; the caller sees the generic message.
                LogManager.Logger.Error("ModuleIdeaContentNew.GetValue", ex);
                return this.Result.Fail($"验证失败");
            }
        }
        public void SetValue(List<ModuleIdeaContentValue> values)
        {
            foreach (var item in values)
            {
            }
        }
        /// <summary>
        /// Restores saved records into the control. Distinct titles go to the title list in
        /// first-seen order, the source text and the style come from the last record, and the
        /// material is rebuilt from the records for that style. titleNum is the number of distinct
        /// titles and imageNum the number of distinct materials added. With an empty list both stay
        /// 0 and the style defaults to big picture.
        /// </summary>
        public void SetSourceContent(List<ModuleIdeaContentValue> values, out int titleNum, out int imageNum)
        {
            titleNum = 0;
            imageNum = 0;
            var type = EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE;
            var titleList = new List<string>();
            foreach (var item in values)
            {
                if (titleList.Count == 0)
                {
                    titleList.Add(item.Title);
                }
                if (titleList.Count > 0)
                {
                    // The inner loop adds the current title at most once, since Contains is true
                    // after the first addition; titles A, B, A, B give A, B.
                    for (int i = 0; i < titleList.Count; i++)
                    {
                        if (!titleList.Contains(item.Title))
                        {
                            titleList.Add(item.Title);
                        }
                    }
                }
                titleNum = titleList.Count;
                // Each record overwrites the source box, so the last record's source remains.
                JwTextBox_Source.Text = item.Source;
                type = item.Style;
            }
            ModuleIdeaTitle_TitleList.SetTitleValue(titleList);
            // Picture styles are restored through AddSelectImage and video styles through
            // AddSelectVideo. Other styles, such as the native picture-and-text style, restore
            // only titles and source.
            switch (type)
            {
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE://场景建议 & 转化目标大图
                    int bigZhang;
                    AddSelectImage(EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE, GetSelectImages(values, out bigZhang));
                    imageNum = bigZhang;
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE://场景建议 & 转化目标小图
                    int smalZhang;
                    AddSelectImage(EIdeaStyle.GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE, GetSelectImages(values, out smalZhang));
                    imageNum = smalZhang;
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE://场景建议 & 转化目标三图
                    int threeZhang;
                    AddSelectImage(EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE, GetSelectImages(values, out threeZhang));
                    imageNum = threeZhang;
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_ATLAS://场景建议 & 转化目标图集
                    int atlasZhang;
                    AddSelectImage(EIdeaStyle.GDT_FEEDS_DRESS_STYLE_ATLAS, GetSelectImages(values, out atlasZhang));
                    imageNum = atlasZhang;
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO://场景建议 & 转化目标大视频
                    int largeZhang;
                    AddSelectVideo(EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO, GetSelectVideos(values, out largeZhang));
                    imageNum = largeZhang;
                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI: //场景建议 & 转化目标mini视频
                    int mmyyZhang;
                    AddSelectVideo(EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI, GetSelectVideos(values, out mmyyZhang));
                    imageNum = mmyyZhang;
                    break;
                case EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE://场景建议 & 转化目标动态创意视频
                    int dtcjZhang;
                    AddSelectVideo(EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE, GetSelectVideos(values, out dtcjZhang));
                    imageNum = dtcjZhang;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns saved records back into picker items. For the three-image style every record
        /// contributes its three images, without removing duplicates. For other styles Image1 is
        /// added only if its Image1Name is not already in the list, so names A, B, A give A, B.
        /// zhang is the resulting count.
        /// </summary>
        private List<ImageSelectorItem> GetSelectImages(List<ModuleIdeaContentValue> values, out int zhang)
        {
            zhang = 0;
            var images = new List<ImageSelectorItem>();
            var isRepeatImage = false;
            var Index = 0;
            foreach (var item in values)
            {
                if (item.Style == EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE)
                {
                    images.AddRange(new List<ImageSelectorItem>()
                    {
                        new ImageSelectorItem(){Image = item.Image1, ImageName = item.Image1Name},
                        new ImageSelectorItem(){Image = item.Image2, ImageName = item.Image2Name},
                        new ImageSelectorItem(){Image = item.Image3, ImageName = item.Image3Name},
                     });
                }
                else
                {
                    if (images.Count == 0)
                    {
                        images.Add(new ImageSelectorItem() { Image = item.Image1, ImageName = item.Image1Name });
                    }
                    else
                    {
                        // The scan stops at the first entry with the same name. If it reaches the
                        // last entry without a match it appends the image; the appended entry then
                        // matches on the next pass, which ends the loop.
                        Index = 0;
                        for (int i = 0; i < images.Count; i++)
                        {
                            if (images[i].ImageName == item.Image1Name)
                            {
                                Index++;
                                break;
                            }
                            else
                            {
                                isRepeatImage = true;
                                Index++;
                                if (Index == images.Count)
                                {
                                    if (isRepeatImage)
                                    {
                                        images.Add(new ImageSelectorItem() { Image = item.Image1, ImageName = item.Image1Name });
                                        Index = 0;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            zhang = images.Count;
            return images;
        }

        /// <summary>
        /// Same de-duplication as GetSelectImages, keyed on the cover path in Image1. Each kept
        /// record becomes a picker item carrying its video id, name, URI, cover and the thumbnail
        /// from Image2. On an exception the message is logged, zhang is 0 and null is returned.
        /// </summary>
        private List<VideoSelectorItem> GetSelectVideos(List<ModuleIdeaContentValue> values, out int zhang)
        {
            bool isRepeatImage = false;
            var Index = 0;
            try
            {
                var videos = new List<VideoSelectorItem>();
                foreach (var item in values)
                {
                    if (videos.Count == 0)
                    {
                        videos.Add(new VideoSelectorItem()
                        {
                            VideoId = MyConvert.ToLong(item.VideoId),
                            VideoName = item.VideoName,
                            VideoUri = item.VideoUri,
                            Image = item.Image1,
                            ThumbnailImagePath = item.Image2,
                        });
                    }
                    else
                    {
                        Index = 0;
                        for (int i = 0; i < videos.Count; i++)
                        {
                            if (videos[i].Image == item.Image1)
                            {
                                Index++;
                                break;
                            }
                            else
                            {
                                isRepeatImage = true;
                                Index++;
                                if (Index == videos.Count)
                                {
                                    if (isRepeatImage)
                                    {
                                        videos.Add(new VideoSelectorItem()
                                        {
                                            VideoId = MyConvert.ToLong(item.VideoId),
                                            VideoName = item.VideoName,
                                            VideoUri = item.VideoUri,
                                            Image = item.Image1,
                                            ThumbnailImagePath = item.Image2,
                                        });
                                        Index = 0;
                                    }

                                }
                            }
                        }
                    }
                }
                zhang = videos.Count;
                return videos;
            }
            catch (Exception ex)
            {
                LogManager.Logger.Error(ex.Message);
            }
            zhang = 0;
            return null;
        }

        /// <summary>
        /// Adds picked images to the slot list for the style, creating the list on first use, and
        /// adds a control for each new slot to the panel. Before that, the image paths are appended
        /// to the recent-record file for EForderType.TypeVideo: all existing lines are read,
        /// non-null paths are added, and the file is rewritten.
        /// </summary>
        private void AddSelectImage(EIdeaStyle key, List<ImageSelectorItem> Images)
        {
            if (!mImages.TryGetValue(key, out var itemList)) { mImages[key] = itemList = new List<ImageItem>(); }
            ImageItem itemImage = null;

            var dir = AppConfig.GetRecentRecordPath(EForderType.TypeVideo);
            var paths = new List<string>(File.ReadAllLines(dir));
            foreach (var item in Images)
            {
                if (item == null || item.Image == null) continue;
                paths.Add(item.Image);
            }
            File.WriteAllLines(dir, paths);

            switch (key)
            {
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_THREE:
                    //三图
                    foreach (var item in itemList)
                    {
                        // The last slot in the list that is not full is reused, so new images
                        // first fill the gaps of an earlier partial three-image slot.
                        if (!item.IsFull)
                        {
                            itemImage = item;
                        }

                    }
                    foreach (var item in Images)
                    {
                        // A new slot is numbered one past the current list length and starts
                        // filling at Image1.
                        if (itemImage == null) itemImage = new ImageItem() { Id = itemList.Count + 1, Style = key };
                        // Add returning false means the slot is now full. It is put into the list
                        // and panel unless it is the reused slot that is already there, and the
                        // next image starts a new slot. For example, four images with no partial
                        // slot give one full slot and, after the loop, one slot holding only the
                        // fourth image.
                        if (!itemImage.Add(item.Image, item.ImageName))
                        {
                            // The reused partial slot already has a control in the panel, so no
                            // second control is made for it.
                            if (!itemList.Contains(itemImage))
                            {
                                var element = new ImageThree(mAccountIds, itemImage);
                                itemList.Add(itemImage);
                                element.DeleteEvent += HuichuanIdeaImages_DeleteEvent;
                                WrapPanel_Images.Children.Add(element);
                            }
                            itemImage = null;
                        }
                    }
                    // A slot holding one or two images after the last picked image is still added,
                    // so every stored image ends up in the list.
                    if (itemImage?.HasItem == true && !itemList.Contains(itemImage))
                    {
                        var element = new ImageThree(mAccountIds, itemImage);
                        itemList.Add(itemImage);
                        element.DeleteEvent += HuichuanIdeaImages_DeleteEvent;
                        WrapPanel_Images.Children.Add(element);
                    }

                    break;
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_BIG_PICTURE: //场景建议 & 转化目标大图
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_SMALL_PICTURE: //场景建议 & 转化目标小图
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_ATLAS: //场景建议 & 转化目标图集
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_CONCERN ://场景建议 & 转化目标原生图文
                    //单图
                    foreach (var item in Images)
                    {
                        // Single-image styles get one new slot per picked image, numbered by list
                        // position.
                        itemImage = new ImageItem() { Id = itemList.Count + 1, Image1 = item.Image, image1Name = item.ImageName, Style = key };
                        itemList.Add(itemImage);
                        var element = new ImageSingle(mAccountIds, itemImage);
                        element.DeleteEvent += HuichuanIdeaImages_DeleteEvent;
                        WrapPanel_Images.Children.Add(element);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds one slot and one video control per picked video for the three video styles. The
        /// cover goes to Image1, the thumbnail to Image2 (which GetValue requires), and the video
        /// name to both name fields. Other styles add nothing but still get an empty list in
        /// mImages.
        /// </summary>
        private void AddSelectVideo(EIdeaStyle key, List<VideoSelectorItem> Videos)
        {
            if (!mImages.TryGetValue(key, out var itemList)) { mImages[key] = itemList = new List<ImageItem>(); }

            switch (key)
            {
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_LARGE_VIDEO: //场景建议 & 转化目标大视频
                case EIdeaStyle.GDT_FEEDS_DRESS_STYLE_MINI: //场景建议 & 转化目标mini视频
                case EIdeaStyle.GDT_FEEDS_STYLE_DYNAMIC_CREATIVE ://场景建议 & 转化目标动态创意视频
                    //大视频
                    foreach (var item in Videos)
                    {
                        var ImgV = new ImageItem()
                        {
                            Id = itemList.Count + 1,
                            videoId = item.VideoId,
                            Image1 = item.Image,
                            image1Name = item.VideoName,
                            Image2 = item.ThumbnailImagePath,
                            image2Name = item.VideoName,
                            VideoUri = item.VideoUri,
                            Style = key
                        };
                        itemList.Add(ImgV);
                        var element = new ImageVideo(mAccountIds, ImgV);
                        element.DeleteEvent += HuichuanIdeaImages_DeleteEvent;
                        WrapPanel_Images.Children.Add(element);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes the control from the panel and its slot from the style list, renumbers the
        /// remaining slots 1..n so Ids stay consecutive, and refreshes the counters. Deleting slot
        /// 2 of 3 leaves Ids 1 and 2.
        /// </summary>
        private void HuichuanIdeaImages_DeleteEvent(IImageControl sender)
        {
            WrapPanel_Images.Children.Remove(sender as UserControl);

            // A slot whose style has no list in mImages stops here, after its control is removed
            // but without refreshing the counters.
            if (!mImages.TryGetValue(sender.ImageItem.Style, out var list)) return;
            list.Remove(sender.ImageItem);

            for (int i = 0; i < list.Count; i++)
            {
                list[i].Id = i + 1;
            }

            UpdateInfo();
        }
    }
}
