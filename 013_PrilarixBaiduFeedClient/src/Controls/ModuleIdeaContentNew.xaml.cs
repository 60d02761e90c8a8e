/*
 * A WPF popup control that collects creative material for one chosen style (images or videos,
 * product names, half title, brand logo and video captions) and turns it into a list of
 * IdeaContent when GetValue or ResultFilter runs. Picked materials are cached per style code in
 * _imagesByStyle. The selector dialogs feed that cache through SetItemsImage and SetItemsVideo,
 * which crop oversized images or queue videos for frame extraction. Tile delete events remove
 * entries again, and TestMaterialsCount refreshes the count labels after each change. The style
 * group stays hidden until SetAccount runs, and SetDelivery or SetDeliverys decide which styles
 * and format types apply. The extraction callback and the delete handler share the per-style lists
 * under one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.ExControl;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using Prilarix.Baidu.Feed.Client.Controls.Common.AddName;
using Prilarix.Baidu.Feed.Client.Common;
using System.Windows.Threading;
using QuaveNor.Ellanix;
using Prilarix.Data.V3.Ellanix;
using System.IO;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor;
using Prilarix.Data.V3.Baidufeed;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleIdeaContentNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaContentNew : UserControlPopup,
        IResultFilter<List<IdeaContent>>
    {
        /// <summary>
        /// Materials cached per style code. Each style keeps its own list, so switching to another
        /// style and back shows the earlier picks again. SetItemsImage, SetItemsVideo and
        /// TaskExecute add to these lists, ImageControl_DeleteEvent removes entries and renumbers
        /// them, and GetValue reads only the list of the style currently selected.
        /// </summary>
        private Dictionary<int, List<ImageItem>> _imagesByStyle = new Dictionary<int, List<ImageItem>>();

        /// <summary>
        /// Template creative that holds the fields shared by every generated creative: style code,
        /// brand, logo, click-monitor url and the depend flag. GetValue copies these into each new
        /// IdeaContent and never returns this object itself.
        /// </summary>
        private IdeaContent _ideaContent = new IdeaContent();

        /// <summary>
        /// Working list that GetValue builds. It is cleared at the start of every call, so after a
        /// failed validation it can still hold the creatives built before the failing check.
        /// </summary>
        private List<IdeaContent> _contents = new List<IdeaContent>();

        /// <summary>
        /// Filled only after every check in GetValue has passed; this is the list handed to
        /// Success.
        /// </summary>
        private List<IdeaContent> _resultContents = new List<IdeaContent>();


        /// <summary>
        /// 产品名称验证
        /// </summary>
        public Func<string, bool> CheckName;

        /// <summary>
        /// When nonzero, the style selector is pinned to this code: JwGroupBox_Style_Selected
        /// restores it and skips rebuilding the tiles.
        /// </summary>
        private int _lockedStyle = 0;

        /// <summary>
        /// Accounts whose materials the dialogs offer. SetAccount appends to this list, and
        /// SetItemsVideo reads its first entry when frame extraction is on, so at least one account
        /// must be set before videos are picked that way.
        /// </summary>
        private List<long> _accountIds = new List<long>();

        //投放类型
        private int _deliveryType = 0;
        /// <summary>
        /// Taken from the VideoHCover flag of the single format type in TestMaterialsCount. When
        /// exactly one format type is set, it decides the horizontal flag passed to video tiles and
        /// to extraction data.
        /// </summary>
        private bool _isfeed = true;
        /// <summary>
        /// Subject code from the constructor. Subjects 2 and 3 force the half-title panel visible,
        /// and the value is passed to the image size lookup.
        /// </summary>
        private int _subject = 1;
        /// <summary>
        /// Read from JwButton_isFrameExtraction on every select click. When true, picked videos go
        /// through fIFOTaskQueue instead of straight into the style list.
        /// </summary>
        private bool _isFrameExtraction = false;//是否视频抽帧
        private int _ftype = 1;


        /// <summary>
        /// Most recent extraction result. TaskExecute overwrites it on every attempt, so it holds
        /// only the last value fetched.
        /// </summary>
        private ImageItem _extractedImage = new ImageItem();

        /// <summary>
        /// Tiles the user has deleted, also used as the lock object. AddExtractedItem checks this
        /// set so that an extraction finishing after its tile was removed does not put the item
        /// back.
        /// </summary>
        private readonly HashSet<object> _deletedTiles = new HashSet<object>();

        /// <summary>
        /// Maps each video tile to the item its extraction produced, so deleting the tile can also
        /// drop that item from its style list.
        /// </summary>
        private readonly Dictionary<object, ImageItem> _extractedByTile = new Dictionary<object, ImageItem>();

        /// <summary>
        /// Adds an extracted item to a style list and records which tile owns it, unless that tile
        /// is already deleted. The check and the add run under the same lock as
        /// ImageControl_DeleteEvent. Either the deletion sees the mapping and removes the item, or
        /// the add sees the deletion and skips it.
        /// </summary>
        private void AddExtractedItem(List<ImageItem> list, ImageItem item, object tile)
        {
            lock (_deletedTiles)
            {
                if (_deletedTiles.Contains(tile))
                {
                    return;
                }
                list.Add(item);
                _extractedByTile[tile] = item;
            }
        }

        private int _bidType = 0;

        /// <summary>
        /// Format types of the returned material, kept as strings; the default is the single entry
        /// "1". With exactly one entry, TestMaterialsCount drives the video text panels and
        /// _isfeed. With any other count, JwGroupBox_Style_Selected decides those panels from the
        /// style alone.
        /// </summary>
        private List<string> _types = new List<string>() { "1"};//返回物料格式
        private List<string> FormatTypes
        {
            get { return _types; }
            set { _types = value; }
        }

        /// <summary>
        /// Queue that passes video tiles to TaskExecute one at a time, in the order SetItemsVideo
        /// adds them. It is cleared when the host window closes.
        /// </summary>
        public FIFOTaskQueue fIFOTaskQueue;
        /// <summary>
        /// One result object is reused by every GetValue call; each call ends by calling Fail or
        /// Success on it rather than on a new instance.
        /// </summary>
        private Result<List<IdeaContent>> _result = new Result<List<IdeaContent>>();
        public Result<List<IdeaContent>> Result
        {
            get { return _result; }
            private set { _result = value; }
        }
        /// <summary>
        /// Host hook that runs the full validation and build in GetValue, so calling it also clears
        /// and rebuilds both content lists.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// The default constructor keeps the style items from the XAML and sets the template style
        /// code to 101.
        /// </summary>
        public ModuleIdeaContentNew()
        {
            InitializeComponent();
            StartComponent();
            _ideaContent.IdeaTypeInt = 101;
        }
        /// <summary>
        /// Setup shared by all three constructors, each of which calls InitializeComponent first
        /// because these handlers attach to named XAML elements. The style group is hidden here and
        /// only becomes visible in SetAccount.
        /// </summary>
        private void StartComponent()
        {
            JwGroupBox_Style.Visibility = Visibility.Collapsed;
            panel_title.Visibility = Visibility.Visible;
            JwButton_SelectImage.Click += JwButton_SelectImage_Click;
            JwGroupBox_Style.Selected += JwGroupBox_Style_Selected; ;
            MyJwButtonSwitch.Checked += JwButtonSwitch_Checked;
            MyJwButtonSwitch.Unchecked += JwButtonSwitch_Unchecked;
            JwTextBox_HalfTitle.TextChanged += JwTextBox_HalfTitle_TextChanged;
            JwTextBox_VideoText1.TextChanged += JwTextBox_VideoText1_TextChanged;
            JwTextBox_VideoText2.TextChanged += JwTextBox_VideoText2_TextChanged;
            ModuleIdeaTitle_Title.JwTextBoxRich_IdeaTitleList.TextChanged += JwTextBoxRich_IdeaTitleList_TextChanged;
            JwGroupBox_Distribution.Selected += JwGroupBox_Distribution_Selected;
            fIFOTaskQueue = new FIFOTaskQueue(TaskExecute);//视频抽帧回调
            this.Loaded += ModuleIdeaContentNew_Loaded;
        }

        /// <summary>
        /// The host window is only reachable once the control is loaded, so its Closed event is
        /// subscribed here.
        /// </summary>
        private void ModuleIdeaContentNew_Loaded(object sender, RoutedEventArgs e)
        {
            var win = Window.GetWindow(this);
            if (win != null)
            {
                win.Closed += Win_Closed;
            }
        }

        /// <summary>
        /// Drops pending extraction tasks when the host window closes, so queued videos are not
        /// processed after that.
        /// </summary>
        private void Win_Closed(object sender, EventArgs e)
        {
            if (fIFOTaskQueue != null)
            {
                fIFOTaskQueue.ClearTask();
            }
        }

        /// <summary>
        /// Extraction callback for one queued video tile. It asks ExportHelper for the cover
        /// images, retrying up to twice with 200 ms pauses when an expected image is missing. It
        /// then adds the result to the style list and pushes it into the tile through Reset and
        /// res. Every path ends by adding and applying a result, even when no retry produced the
        /// missing image.
        /// </summary>
        private void TaskExecute(TaskQueueState state)
        {

            //抽帧
            ImageVideo imageVideo = state.TaskParam[0] as ImageVideo;

            // The Style of the extracted item chooses which list receives it; a list is created
            // when that style has none yet.
            _extractedImage = ExportHelper.GetExtractImages(imageVideo._dateSetVideo);
            List<ImageItem> lisvideo;
            if (!_imagesByStyle.TryGetValue(_extractedImage.Style, out lisvideo))
            {
                _imagesByStyle[_extractedImage.Style] = lisvideo = new List<ImageItem>();
            }
            // Records whether a branch has already added and applied a result. If it is still
            // false after the branches, the last attempt is used as it is.
            bool v = false;
            // First retry case: a portrait video (height greater than width) that lacks Image2 or
            // Image8 and has a non-empty video uri. For example, a 720×1280 video with Image8 null
            // is retried.
            if ((_extractedImage.Image2 == null && _extractedImage.Hieght > _extractedImage.width || _extractedImage.Image8 == null && _extractedImage.Hieght > _extractedImage.width) && !string.IsNullOrEmpty(_extractedImage.VideoUri.Uri))//未抽取出
            {
                // At most two further attempts, each after a 200 ms pause. The first attempt that
                // returns Image2 or Image8 is kept and ends the loop.
                for (int i = 0; i < 2; i++)
                {
                    System.Threading.Thread.Sleep(200);
                    _extractedImage = ExportHelper.GetExtractImages(imageVideo._dateSetVideo);
                    if (_extractedImage.Image2 != null || _extractedImage.Image8 != null)
                    {
                        // The Contains guard keeps the same object from being listed twice.
                        if (!lisvideo.Contains(_extractedImage))
                        {
                            AddExtractedItem(lisvideo, _extractedImage, imageVideo);
                        }
                        System.Threading.Thread.Sleep(200);
                        imageVideo.Reset(imageVideo._accuntId, _extractedImage);
                        imageVideo.res(_extractedImage);
                        v = true;
                        break;
                    }
                }
            }
            else if (_extractedImage.Image2 == null && _extractedImage.Hieght < _extractedImage.width)
            {
                for (int i = 0; i < 2; i++)
                {
                    System.Threading.Thread.Sleep(200);
                    _extractedImage = ExportHelper.GetExtractImages(imageVideo._dateSetVideo);
                    if (_extractedImage.Image2 != null || _extractedImage.Image8 != null)
                    {
                        if (!lisvideo.Contains(_extractedImage))
                        {
                            AddExtractedItem(lisvideo, _extractedImage, imageVideo);
                        }
                        System.Threading.Thread.Sleep(200);
                        imageVideo.Reset(imageVideo._accuntId, _extractedImage);
                        imageVideo.res(_extractedImage);
                        v = true;
                        break;
                    }
                }
            }
            else
            {
                // The first attempt already met the expectations, so its result is used directly.
                AddExtractedItem(lisvideo, _extractedImage, imageVideo);
                imageVideo.Reset(imageVideo._accuntId, _extractedImage);
                imageVideo.res(_extractedImage);
                v = true;
            }
            // Retries used up without success: the last attempt is still added and applied, here
            // without the Contains check used inside the retry loops.
            if (!v)
            {
                AddExtractedItem(lisvideo, _extractedImage, imageVideo);
                imageVideo.Reset(imageVideo._accuntId, _extractedImage);
                imageVideo.res(_extractedImage);
            }
        }

        /// <summary>
        /// Editing titles or changing the distribution mode changes the number of creatives
        /// generated, so both handlers recount.
        /// </summary>
        private void JwTextBoxRich_IdeaTitleList_TextChanged(object sender, EventArgs e)
        {
            TestMaterialsCount();
        }

        private void JwGroupBox_Distribution_Selected(KeyValueItem obj)
        {
            TestMaterialsCount();
        }

        /// <summary>
        /// Refreshes the material, title and generated-count labels. When exactly one format type
        /// is set, it also updates the video text panels. With distribution key 1, every title
        /// pairs with every material, so 3 materials and 2 titles show 6. Any other key shows the
        /// material count, matching the one-to-one mode in GetValue. Keys that cannot be parsed
        /// count as 0.
        /// </summary>
        private void TestMaterialsCount()
        {
            int distribution = MyConvert.ToInt(JwGroupBox_Distribution.GetSelectedKey(), 0);
            int ideaStyle = MyConvert.ToInt(JwGroupBox_Style.GetSelectedKey(), 0);
            // With a single format type, its flags decide the panels: only a QianKaWenAn type with
            // style 111 or 112 shows the three video text panels.
            if (FormatTypes != null && FormatTypes.Count == 1)
            {
                MaterialStyleHelper.TypeIsBooL firstType = MaterialStyleHelper.IsFtypes(new int[] { MyConvert.ToInt(FormatTypes[0], 0) }, 0);
                if (firstType.QianKaWenAn) 
                {
                    if (ideaStyle == 112 || ideaStyle == 111)
                    {
                        this.panel_videoVs.Visibility = Visibility.Visible;
                        panel_videoV.Visibility = Visibility.Visible;
                        this.panel_videoH.Visibility = Visibility.Visible;
                    }
                    else 
                    {
                        this.panel_videoVs.Visibility = Visibility.Collapsed;
                        panel_videoV.Visibility = Visibility.Collapsed;
                        this.panel_videoH.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    this.panel_videoVs.Visibility = Visibility.Collapsed;
                    panel_videoV.Visibility = Visibility.Collapsed;
                    this.panel_videoH.Visibility = Visibility.Collapsed;
                }
                // _isfeed is refreshed only here, so it follows the most recent recount.
                _isfeed = firstType.VideoHCover;
            }
            // A style with no cached list counts as zero materials.
            List<ImageItem> images = _imagesByStyle.Count != 0 && _imagesByStyle.ContainsKey(ideaStyle) ? _imagesByStyle[ideaStyle] : new List<ImageItem>();

            // A null title list counts as no titles.
            List<string> titles = (ModuleIdeaTitle_Title.JwTextBoxRich_IdeaTitleList.GetLinesText(true)) ?? new List<string>();

            // The label wording depends on whether the selected style is a video style.
            JwLabelBlock_Material.LeftText = MaterialStyleHelper.IsVideoStyle(JwGroupBox_Style.GetSelectedKey<int>()) ? "视铺量：" : "创意量：";
            JwLabelBlock_Material.RightText = images.Count.ToString();

            JwLabelBlock_Title.LeftText = "产品名称：";
            JwLabelBlock_Title.RightText = titles.Count.ToString();
            JwLabelBlock_Gen.LeftText = "将生成创意：";
            JwLabelBlock_Gen.RightText = distribution == 1 ? (images.Count * titles.Count).ToString() : images.Count.ToString();
        }

        /// <summary>
        /// Subjects 2 and 3 offer only style 105 with the half-title panel shown; any other subject
        /// offers only style 101 with the panel hidden. Items are given as "description|code".
        /// </summary>
        public ModuleIdeaContentNew(int subject)
        {
            InitializeComponent();
            StartComponent();
            _subject = subject;
            if (subject == 2 
                || subject == 3)
            {
                JwGroupBox_Style.ItemsText = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CreateIdeaType, 105) + "|" + 105;
                _ideaContent.IdeaTypeInt = 105;
                panel_HalfTitle.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_Style.ItemsText = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CreateIdeaType, 101) + "|" + 101;
                _ideaContent.IdeaTypeInt = 101;
                panel_HalfTitle.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Always offers only style 105 with the half title shown, whatever the subject; the
        /// subject code is still stored.
        /// </summary>
        public ModuleIdeaContentNew(int subject, int Bidtype)
        {
            InitializeComponent();
            StartComponent();
            _subject = subject;
            JwGroupBox_Style.ItemsText = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CreateIdeaType, 105) + "|" + 105;
            _ideaContent.IdeaTypeInt = 105;
            panel_HalfTitle.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Shows the byte count under Encoding.Default, the same measure GetValue applies with its
        /// 22-byte limit on this text.
        /// </summary>
        private void JwTextBox_VideoText2_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_videoH.Number = Encoding.Default.GetByteCount(JwTextBox_VideoText2.Text);
        }

        /// <summary>
        /// Same byte measure as GetValue, which rejects more than 8 bytes for this text.
        /// </summary>
        private void JwTextBox_VideoText1_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_videoV.Number = Encoding.Default.GetByteCount(JwTextBox_VideoText1.Text);
        }

        /// <summary>
        /// Same byte measure as GetValue, which rejects more than 24 bytes while the half-title
        /// panel is visible.
        /// </summary>
        private void JwTextBox_HalfTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_HalfTitle.Number = Encoding.Default.GetByteCount(JwTextBox_HalfTitle.Text);
        }

        /// <summary>
        /// 选择素材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_SelectImage_Click(object sender, RoutedEventArgs e)
        {
            // The style is read when the button is clicked, so the dialog and the stored template
            // style match the current selection.
            _ideaContent.IdeaTypeInt = JwGroupBox_Style.GetSelectedKey<int>();
            if (MaterialStyleHelper.IsVideoStyle(_ideaContent.IdeaTypeInt))
            {
                // Video styles open the video selector; all other styles take the image branch
                // below.
                var win = new ModuleVideoSelector
                {
                    Width = 727,
                    Height = 500
                };

                // The dialog receives the accounts, whether the style is a horizontal video style,
                // and the allowed material sizes for the style and delivery type.
                win.SetAccounts(_accountIds, MaterialStyleHelper.IsHVideoStyle(_ideaContent.IdeaTypeInt), MaterialStyleHelper.GetMaterialSize(_ideaContent.IdeaTypeInt, _deliveryType, true, MaterialStyleHelper.IsHVideoStyle(_ideaContent.IdeaTypeInt), true, 0));
                // Option key 2 means extraction is on. The field follows the option even when it
                // is hidden, but the dialog is told about it only when the option is visible.
                _isFrameExtraction = JwButton_isFrameExtraction.GetSelectedKey<int>() == 2 ? true : false;
                if (JwButton_isFrameExtraction.Visibility == Visibility.Visible)
                {
                    win.SetFrameExtraction(_isFrameExtraction);
                }
                win.SetTypeInt(_ideaContent.IdeaTypeInt);

                // Extended selection lets several videos be picked in one pass.
                win.ListView_VideoList.SelectionMode = SelectionMode.Extended;
                win.ListView_VideoItems.SelectionMode = SelectionMode.Extended;
                win.ListView_RecentVideoList.SelectionMode = SelectionMode.Extended;
                // Cancelling, or a result without data, leaves the cached materials and tiles
                // unchanged.
                if (!ShellWindow.PopupShowDialog("选择视频", win, Window.GetWindow(this)))
                {
                    return;
                }
                if (win.Result?.Data == null)
                {
                    return;
                }
                SetItemsVideo(_ideaContent.IdeaTypeInt, win.Result.Data);
            }
            else
            {
                // Image styles open the image selector with sizes looked up for the current
                // subject.
                ModuleImageSelector win = new ModuleImageSelector
                {
                    Width = 727,
                    Height = 500
                };
                win.SetImageSize(_ideaContent.IdeaTypeInt, -1);
                // The size lookup here passes the subject, while SetItemsImage passes 0 for
                // delivery and subject when it picks its crop size.
                win.SetAccounts(_accountIds, MaterialStyleHelper.GetMaterialSize(_ideaContent.IdeaTypeInt, _deliveryType, false, true, true, _subject));//是图片样式尺寸
                win.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;//推荐标签隐藏
                win.ListView_SyncImageList.SelectionMode = SelectionMode.Extended;
                win.ListView_MaterialImageList.SelectionMode = SelectionMode.Extended;
                win.ListView_RecentImageList.SelectionMode = SelectionMode.Extended;
                win.ListView_RecommendedImageList.SelectionMode = SelectionMode.Extended;
                if (!ShellWindow.PopupShowDialog("选择图片", win, Window.GetWindow(this)))
                {
                    return;
                }
                if (win.Result?.Data == null)
                {
                    return;
                }
                SetItemsImage(_ideaContent.IdeaTypeInt, win.Result?.Data);

            }
        }

        /// <summary>
        /// Only the brand panel's visibility follows the switch; GetValue reads the switch state
        /// itself.
        /// </summary>
        private void JwButtonSwitch_Checked(object sender, RoutedEventArgs e)
        {
            this.Panel_DependBrand.Visibility = Visibility.Visible;
        }

        private void JwButtonSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            this.Panel_DependBrand.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 素材样式类型更改时，重新显示该样式的素材
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_Style_Selected(KeyValueItem obj)
        {
            // The panel is cleared first and then rebuilt from the cached list of the new style.
            // Tiles of the previous style disappear, but their items stay in _imagesByStyle.
            WrapPanel_Images.Children.Clear();
            var style = JwGroupBox_Style.GetSelectedKey<int>();
            // While a style is pinned, any other choice is reverted and nothing is rebuilt, which
            // leaves the panel empty.
            if (_lockedStyle != 0)
            {
                if (style != _lockedStyle)
                {
                    JwGroupBox_Style.SetSelectedByKey(_lockedStyle);
                }
                return;
            }
            if (MaterialStyleHelper.IsVideoStyle(style))
            {
                JwButton_SelectImage.Content = "选择视频";
                Grid_isFrameExtractions.Visibility = Visibility.Visible;
            }
            else 
            {
                Grid_isFrameExtractions.Visibility = Visibility.Collapsed;
                JwButton_SelectImage.Content = "选择图片";

            }
            // The distribution choice appears only for styles with a title length limit, and the
            // half title only for styles with a half-title limit.
            Grid_Dist.Visibility = MaterialStyleHelper.GetTitleLenLimit(style) == null ? Visibility.Collapsed : Visibility.Visible;
            panel_HalfTitle.Visibility = MaterialStyleHelper.GetHalfTitleLenLimit(style) == null ? Visibility.Collapsed : Visibility.Visible;
            _ideaContent.IdeaTypeInt = style;

            // ControlsMaterialOpre runs before the subject override, so subjects 2 and 3 get the
            // half title back for every style except 406. For example, style 405 collapses it in
            // ControlsMaterialOpre and it is then shown again here.
            ControlsMaterialOpre(style);
            if (_subject == 2
               || _subject == 3)
            {
                if (style != 406)
                {
                    panel_HalfTitle.Visibility = Visibility.Visible;
                }
            }
            // When there is not exactly one format type, the style alone decides the video text
            // panels, shown only for 111 and 112. The single-format case is handled by
            // TestMaterialsCount at the end of this method.
            if (_types == null || _types.Count != 1)
            {
                if (style == 112 || style == 111)
                {
                    this.panel_videoV.Visibility = Visibility.Visible;
                    this.panel_videoH.Visibility = Visibility.Visible;
                    this.panel_videoVs.Visibility = Visibility.Visible;
                }
                else
                {
                    panel_videoV.Visibility = Visibility.Collapsed;
                    this.panel_videoH.Visibility = Visibility.Collapsed;
                    this.panel_videoVs.Visibility = Visibility.Collapsed;
                }
            }

            // A style with no cached list shows no tiles.
            if (!_imagesByStyle.TryGetValue(_ideaContent.IdeaTypeInt, out var lis))
            {
                lis = new List<ImageItem>();
            }
            if (lis.Count > 0)
            {
                // Tiles are shown sorted by Id. OrderBy builds a new list, so the cached list
                // keeps its own order.
                lis = lis.OrderBy(c => c.Id).ToList();
                foreach (var item in lis)
                {
                    // Each material gets a tile for a single-image, three-image or video style; a
                    // style in none of these groups gets no tile.
                    if (MaterialStyleHelper.IsSingleStyle(_ideaContent.IdeaTypeInt))
                    {
                        ImageSingle imageSingle = new ImageSingle(_accountIds, item, _deliveryType, null, 0);
                        imageSingle.DeleteEvent += ImageControl_DeleteEvent;
                        WrapPanel_Images.Children.Add(imageSingle);
                    }
                    else if (MaterialStyleHelper.IsThreeStyle(_ideaContent.IdeaTypeInt))
                    {
                        ImageThree imageSwipe = new ImageThree(_accountIds, item, _deliveryType);
                        imageSwipe.DeleteEvent += ImageControl_DeleteEvent;
                        WrapPanel_Images.Children.Add(imageSwipe);
                    }
                    else if (MaterialStyleHelper.IsVideoStyle(_ideaContent.IdeaTypeInt))
                    {
                        // Horizontal flag for the video tile. With several format types it is
                        // style 111 or 112; with a single type it is any style other than 108, 405
                        // and 406, combined with _isfeed.
                        if (_types == null || _types.Count != 1)
                        {
                            ImageVideo imageVideo = new ImageVideo(_accountIds, item, _deliveryType, style == 111 || style == 112, true);
                            imageVideo.DeleteEvent += ImageControl_DeleteEvent;
                            WrapPanel_Images.Children.Add(imageVideo);
                        }
                        else
                        {
                            ImageVideo imageVideo = new ImageVideo(_accountIds, item, _deliveryType,
                                    style != 108
                                    && style != 405 
                                    && style != 406 && _isfeed, true);
                            imageVideo.DeleteEvent += ImageControl_DeleteEvent;
                            WrapPanel_Images.Children.Add(imageVideo);
                        }
                    }
                }
            }
            TestMaterialsCount();
        }

        /// <summary>
        /// Validates the inputs in a fixed order and builds one IdeaContent per creative, returning
        /// the first failure message it meets. When titles are entered, titles and materials are
        /// paired according to the distribution mode. Without titles, one creative is made per
        /// material using only the shared fields. Both content lists are cleared first.
        /// </summary>
        public Result<List<IdeaContent>> GetValue()
        {
            _resultContents.Clear();
            _contents.Clear();
            // Brand data is checked only while the switch is on. The brand length is counted in
            // characters and must be 1 to 11.
            if (MyJwButtonSwitch.IsChecked == true)
            {
                _ideaContent.IsDepend = true;
                var brand = this.ModuleBrand.GetBrand();
                var imageUrl = this.ModuleBrand.GetImage();
                var bLen = brand.Length;
                if (bLen <= 0 || bLen > 11)
                {
                    return this.Result.Fail("产品名称仅支持1-11位。");
                }
                _ideaContent.Brand = brand;
                if (string.IsNullOrEmpty(imageUrl))
                {
                    return this.Result.Fail("品牌logo不能为空。");
                }
                // The click-monitor url is taken only on this path; otherwise the template keeps
                // whatever it held.
                _ideaContent.Url = JwComboBox_clickMonitorUrl.Text;
                _ideaContent.Brand = brand;
                _ideaContent.UserPortrait = imageUrl;
            }

            // Both caption limits are byte counts and apply even when the caption panels are
            // hidden.
            if (Encoding.Default.GetByteCount(JwTextBox_VideoText1.Text) > 8)
            {
                return this.Result.Fail("视频暂停时文案字数过长");
            }

            if (Encoding.Default.GetByteCount(JwTextBox_VideoText2.Text) > 22)
            {
                return this.Result.Fail("视频自动播放右下角文案字数过长");
            }

            // The half title is required only while its panel is visible.
            if (panel_HalfTitle.Visibility == Visibility.Visible)
            {
                if (string.IsNullOrWhiteSpace(JwTextBox_HalfTitle.Text))
                {
                    return this.Result.Fail("半标题为空");
                }
                else if (Encoding.Default.GetByteCount(JwTextBox_HalfTitle.Text) > 24)
                {
                    return this.Result.Fail("半标题过长");
                }
            }
            List<string> titles = new List<string>();
            // Titles are collected only while the title panel is visible. ControlsMaterialOpre
            // hides it for styles 401 to 406, which therefore go to the no-title branch.
            if (panel_title.Visibility == Visibility.Visible)
            {
                Result<List<string>> results = ModuleIdeaTitle_Title.GetValue();
                if (results.State != ResultState.Success)
                {
                    return this.Result.Fail(results.Fails);
                }
                if (results.Data.Count == 0)
                {
                    return this.Result.Fail("请输入创意名称");
                }
                // CheckLen below measures each creative's own title.
                titles.AddRange(results.Data);
            }

            // The check runs on each entered product name.
            if (CheckName != null && titles.Any(t => !CheckName(t)))
            {
                // Reached when any title is rejected by CheckName; a null CheckName skips this
                // check entirely.
                return this.Result.Fail("360搜索大客户不支持此产品操作推广，请前往QuicK享版进行投放。");
            }
            var titlelen2 = 0;
            // An empty half title is stored as null and counts as 0 bytes in CheckLen.
            var halfTitle = string.IsNullOrEmpty(JwTextBox_HalfTitle.Text) ? null : JwTextBox_HalfTitle.Text;
            var len3 = string.IsNullOrEmpty(halfTitle) ? 0 : Encoding.Default.GetByteCount(halfTitle);
            if (titles.Count > 0)
            {
                List<ImageItem> images;
                int images_pci = 0;
                // A selected style with no cached list fails here even if other styles hold
                // materials.
                if (!_imagesByStyle.TryGetValue(JwGroupBox_Style.GetSelectedKey<int>(), out images))
                {
                    return this.Result.Fail("视铺量不能为空");
                }
                // Distribution key 1 builds the cross product. Titles T1 and T2 with images A, B
                // and C give T1A, T1B, T1C, T2A, T2B and T2C, numbered 1 to 6 because index keeps
                // counting across titles. An empty image list yields no creatives and is caught by
                // the count check after validation.
                if (MyConvert.ToInt(JwGroupBox_Distribution.GetSelectedKey(), 0) == 1)
                {
                    int index = 0;
                    for (int j = 0; j < titles.Count; j++)
                    {
                        foreach (var item in images)
                        {
                            index++;
                            // For styles 111 and 112 the third image slot takes Image8. The name
                            // comes from the naming template: the material-type placeholder is
                            // removed, and the others become the style description, the file name
                            // without extension, the date, a timestamp and the running index.
                            _contents.Add(new IdeaContent
                            {
                                Image1 = item.Image1,
                                Image1Name = item.Image1Name,
                                Image1Path = item.Image1,
                                Image2 = item.Image2,
                                Image2Name = item.Image2Name,
                                Image2Path = item.Image2,
                                Image3 = item.Style == 111 || item.Style == 112 ? item.Image8 : item.Image3,
                                Image3Name = item.Style == 111 || item.Style == 112 ? item.Image8Name : item.Image3Name,
                                Image3Path = item.Style == 111 || item.Style == 112 ? item.Image8 : item.Image3,
                                VideoUri = item.VideoUri,
                                VideoID = item.VideoId,
                                IdeaTitle = titles[j],
                                IdeaTypeInt = _ideaContent.IdeaTypeInt,
                                HalfTitle = halfTitle,
                                Poster = _ideaContent.Poster,
                                Url = _ideaContent.Url,
                                UserPortrait = _ideaContent.UserPortrait,
                                Brand = _ideaContent.Brand,
                                IsDepend = _ideaContent.IsDepend,
                                IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CreateIdeaType, _ideaContent.IdeaTypeInt),
                                Name = AddNameDynamic_IdeaName.GetText().Replace("[素材类型]", "")
                                .Replace("[创意样式]", BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CreateIdeaType, _ideaContent.IdeaTypeInt))
                                .Replace("[素材名称]", Path.GetFileNameWithoutExtension(item.Image1Name))
                                .Replace("[上传时间]", DateTime.Now.ToString("yyyyMMdd"))
                                .Replace("[创建时间]", DateTime.Now.ToString("yyyyMMddHHmmssffff"))
                                .Replace("[序号:{d3}]", index.ToString()),
                                VideoText1 = JwTextBox_VideoText1.Text.Trim(),
                                VideoText2 = JwTextBox_VideoText2.Text.Trim(),
                            });
                        }
                    }
                }
                else
                {
                    // One-to-one mode: the material count must equal the title count, title j goes
                    // with image j, and numbering is j+1. For example, 3 images and 2 titles fail
                    // here.
                    if (images.Count == 0)
                    {
                        return this.Result.Fail("视铺量不能为空");
                    }
                    else if (images.Count != titles.Count)
                    {
                        return this.Result.Fail("选择视铺量需等于产品名称数量，请检查后重试。");
                    }
                    else
                    {
                        for (int j = 0; j < images.Count; j++)
                        {
                            _contents.Add(new IdeaContent
                            {
                                Image1 = images[j].Image1,
                                Image1Name = images[j].Image1Name,
                                Image1Path = images[j].Image1,
                                Image2 = images[j].Image2,
                                Image2Name = images[j].Image2Name,
                                Image2Path = images[j].Image2,
                                Image3 = images[j].Style == 111 || images[j].Style == 112 ? images[j].Image8 : images[j].Image3,
                                Image3Name = images[j].Style == 111 || images[j].Style == 112 ? images[j].Image8Name : images[j].Image3Name,
                                Image3Path = images[j].Style == 111 || images[j].Style == 112 ? images[j].Image8 : images[j].Image3,
                                VideoUri = images[j].VideoUri,
                                VideoID = images[j].VideoId,
                                IdeaTitle = titles[j],
                                IdeaTypeInt = _ideaContent.IdeaTypeInt,
                                HalfTitle = halfTitle,
                                Poster = _ideaContent.Poster,
                                Url = _ideaContent.Url,
                                UserPortrait = _ideaContent.UserPortrait,
                                Brand = _ideaContent.Brand,
                                IsDepend = _ideaContent.IsDepend,
                                IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CreateIdeaType, _ideaContent.IdeaTypeInt),
                                Name = AddNameDynamic_IdeaName.GetText().Replace("[素材类型]", "")
                                .Replace("[创意样式]", BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CreateIdeaType, _ideaContent.IdeaTypeInt))
                                .Replace("[素材名称]", Path.GetFileNameWithoutExtension(images[j].Image1Name))
                                .Replace("[上传时间]", DateTime.Now.ToString("yyyyMMdd"))
                                .Replace("[创建时间]", DateTime.Now.ToString("yyyyMMddHHmmssffff"))
                                .Replace("[序号:{d3}]", (j + 1).ToString()),
                                VideoText1 = JwTextBox_VideoText1.Text.Trim(),
                                VideoText2 = JwTextBox_VideoText2.Text.Trim(),
                            });
                        }
                    }
                }

                // Checks run after all creatives are built, and the first bad creative aborts the
                // whole result. The name's byte count is passed to CheckLen together with the
                // title and half-title byte counts.
                foreach (var item2 in _contents)
                {
                    images_pci = Encoding.Default.GetByteCount(item2.Name);
                    if (MaterialStyleHelper.IsVideoStyle(item2.IdeaTypeInt))
                    {
                        // A video creative needs either a video uri or a nonzero video id.
                        if (string.IsNullOrEmpty(item2.VideoUri) && (item2.VideoID == null || item2.VideoID == 0))
                        {
                            return this.Result.Fail("视频请设置封面图和视频进行提交");
                        }
                        // Styles 111 and 112 need Image2, and so do styles 108 and 109 below.
                        if (item2.Image2 == null)
                        {
                            if (item2.IdeaTypeInt == 111 || item2.IdeaTypeInt == 112)
                            {
                                return this.Result.Fail("制作自动播放视频相关创意时需上传小图素材。");
                            }
                        }
                        if (item2.Image2 == null && (item2.IdeaTypeInt == 108 || item2.IdeaTypeInt == 109))
                        {
                            return this.Result.Fail("单图视频样式视频与Image2必需为同一横版视频。");
                        }
                    }
                    else
                    {
                        // Image styles need Image1, and three-image styles also need the second
                        // and third slots.
                        if (item2.Image1 == null)
                        {
                            return this.Result.Fail("图片不能为空");
                        }
                        if (MaterialStyleHelper.IsThreeStyle(item2.IdeaTypeInt))
                        {
                            if (item2.Image2 == null)
                            {
                                return this.Result.Fail("轮播图样式缺少轮播1/3素材。");
                            }
                            else if (item2.Image3 == null)
                            {
                                return this.Result.Fail("轮播图样式缺少轮播2/3素材。");
                            }
                        }
                    }
                    // CheckLen returns a message when a length limit is broken; a null or empty
                    // result means the creative passes.
                    string outError1 = MaterialStyleHelper.CheckLen(item2.IdeaTypeInt, images_pci, Encoding.Default.GetByteCount(item2.IdeaTitle ?? ""), len3, titlelen2);
                    if (!string.IsNullOrEmpty(outError1))
                    {
                        return this.Result.Fail(outError1);
                    }
                }
                // Catches the cross product built from an empty material list.
                if (_contents.Count == 0)
                {
                    return this.Result.Fail("视铺量不能为空");
                }
                _resultContents.AddRange(_contents);

            }
            else
            {
                // Reached only when the title panel is hidden, because a visible panel with no
                // titles has already failed above.
                List<ImageItem> images;
                if (!_imagesByStyle.TryGetValue(JwGroupBox_Style.GetSelectedKey<int>(), out images))
                {
                    return this.Result.Fail("视铺量不能为空");
                }
                // One creative per material, with no title.
                foreach (var item2 in images)
                {
                    _contents.Add(new IdeaContent
                    {
                        Image1 = item2.Image1,
                        Image1Name = item2.Image1Name,
                        Image1Path = item2.Image1,
                        Image2 = item2.Image2,
                        Image2Name = item2.Image2Name,
                        Image2Path = item2.Image2,
                        Image3 = item2.Image3,
                        Image3Name = item2.Image3Name,
                        Image3Path = item2.Image3,
                        VideoUri = item2.VideoUri,
                        VideoID = item2.VideoId,
                        VideoText1 = JwTextBox_VideoText1.Text.Trim(),
                        VideoText2 = JwTextBox_VideoText2.Text.Trim(),
                    });
                }
                // The second pass fills the shared fields from the template and the name from the
                // template text. Numbering here starts at 0, not 1.
                for (int j = 0; j < _contents.Count; j++)
                {
                    _contents[j].VideoText1 = _ideaContent.VideoText1;//文案
                    _contents[j].VideoText2 = _ideaContent.VideoText2;
                    _contents[j].IdeaTypeInt = _ideaContent.IdeaTypeInt;
                    _contents[j].HalfTitle = halfTitle;
                    _contents[j].Poster = _ideaContent.Poster;
                    _contents[j].Url = _ideaContent.Url;
                    _contents[j].UserPortrait = _ideaContent.UserPortrait;
                    _contents[j].Brand = _ideaContent.Brand;
                    _contents[j].IsDepend = _ideaContent.IsDepend;
                    _contents[j].IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CreateIdeaType, _ideaContent.IdeaTypeInt);
                    string ideaName = AddNameDynamic_IdeaName.GetText().Replace("[素材类型]", "").Replace("[创意样式]", _contents[j].IdeaType)
                        .Replace("[素材名称]", Path.GetFileNameWithoutExtension(_contents[j].Image1Name))
                        .Replace("[上传时间]", DateTime.Now.ToString("yyyyMMdd"))//当前时间
                        .Replace("[创建时间]", DateTime.Now.ToString("yyyyMMddHHmmssffff"))
                        .Replace("[序号:{d3}]", j + "");
                    _contents[j].Name = ideaName;
                    int images_pci = Encoding.Default.GetByteCount(_contents[j].Name);
                    // Only styles 401 to 404 are checked in this branch: Image1 is required and
                    // the name must be 1 to 100 bytes. Other styles pass unchecked here.
                    switch (_contents[j].IdeaTypeInt)
                    {
                        case 401:
                        case 403:
                            if (_contents[j].Image1 == null)
                            {
                                return this.Result.Fail("图片不能为空");
                            }
                            if (images_pci <= 0 || images_pci > 100)
                            {
                                return this.Result.Fail("创意名称为1-100位");
                            }
                            break;
                        case 402:
                        case 404:
                            if (_contents[j].Image1 == null)
                            {
                                return this.Result.Fail("图片不能为空");
                            }
                            if (images_pci <= 0 || images_pci > 100)
                            {
                                return this.Result.Fail("创意名称为1-100位");
                            }
                            break;
                    }
                }
                // This branch has no empty-list check, so a style with an empty cached list
                // returns success with no creatives.
                _resultContents.AddRange(_contents);
            }
            return this.Result.Success(_resultContents);
        }

        public void SetValue(List<IdeaContent> value)
        {

        }

        /// <summary>
        /// 账户ID
        /// </summary>
        /// <param name="accountIds"></param>
        public void SetAccount(List<long> accountIds)
        {
            // Appends, so repeated calls accumulate ids. Showing the style group here is what
            // makes styles selectable. The brand module receives the ids only when the list is
            // non-empty.
            _accountIds.AddRange(accountIds);
            JwGroupBox_Style.Visibility = Visibility.Visible;
            if (accountIds != null && accountIds.Count > 0)
            {
                this.ModuleBrand.SetAccountId(accountIds);
            }
        }

        /// <summary>
        /// 设置投放类型
        /// </summary>
        public void SetDelivery(int delivery,int btype,List<string> _types = null)
        {
            // Stores the delivery and bid types. When a type list is given, FormatTypes is
            // replaced by a distinct copy, so ["1","1","2"] becomes ["1","2"]; null keeps the
            // current types. The style list is then rebuilt: GetSupportStyle receives the current
            // selection by ref and may change it, and the result is reselected.
            _deliveryType = delivery;
            _bidType = btype;
            List<string> s = new List<string>();
            if (_types != null)
            {
                foreach (var item in _types)
                {
                    s.Add((item).ToString());
                }
                FormatTypes = s.Distinct().ToList();
            }
            int selected = JwGroupBox_Style.GetSelectedKey<int>();
            JwGroupBox_Style.ItemsText = MaterialStyleHelper.GetSupportStyle(_subject, delivery, btype, ref selected, FormatTypes);
            JwGroupBox_Style.SetSelectedByKey(selected);
        }

        /// <param name="_types"></param>
        /// <param name="_ftype"></param>
        public void SetDeliverys(List<string> _types, int _ftype = 1)
        {
            // Same format-type handling as SetDelivery but without rebuilding the style list; the
            // ftype value is only stored.
            this._ftype = _ftype;
            List<string> s = new List<string>();
            if (_types != null)
            {
                foreach (var item in _types)
                {
                    s.Add((item).ToString());
                }
                FormatTypes = s.Distinct().ToList();
            }
        }

        /// <summary>
        /// Sets panel visibility for a style. The picture tip is hidden first, so only 102, 104 and
        /// 109 show it. Style 109 and any unlisted style leave the title panel as it was. Styles
        /// 405 and 406 hide every text panel.
        /// </summary>
        private void ControlsMaterialOpre(int ideaTypeInt)
        {
            this.JwTextBlock_PicTip.Visibility = Visibility.Collapsed;
            switch (ideaTypeInt)
            {
                case 101:
                case 105:
                case 106:
                case 107:
                    panel_title.Visibility = Visibility.Visible;
                    break;
                case 102:
                case 104:
                    panel_title.Visibility = Visibility.Visible;
                    this.JwTextBlock_PicTip.Visibility = Visibility.Visible;
                    this.JwTextBlock_PicTip.Text = "视铺量请上传表中的尺寸的素材";
                    break;
                case 108:
                    panel_title.Visibility = Visibility.Visible;
                    this.JwTextBlock_PicTip.Visibility = Visibility.Collapsed;
                    break;
                case 109:
                    this.JwTextBlock_PicTip.Visibility = Visibility.Visible;
                    this.JwTextBlock_PicTip.Text = "Image7尺寸为640*1008";
                    break;
                case 111:
                case 112:
                    panel_title.Visibility = Visibility.Visible;
                    break;
                case 401:
                case 403:
                    panel_title.Visibility = Visibility.Collapsed;
                    break;
                case 402:
                case 404:
                    panel_title.Visibility = Visibility.Collapsed;
                    break;
                case 405:
                case 406:
                    panel_videoVs.Visibility = Visibility.Collapsed;
                    panel_videoV.Visibility = Visibility.Collapsed;
                    panel_title.Visibility = Visibility.Collapsed;
                    this.panel_HalfTitle.Visibility = Visibility.Collapsed;
                    panel_videoH.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Turns picked images into materials for the style. Images accepted directly are 600×500,
        /// 800×120 when the style is 402, or images within the first allowed size. Images larger in
        /// either dimension are cropped in a batch run. Accepted image paths are then appended to
        /// the recent-image record and tiles are added.
        /// </summary>
        private void SetItemsImage(int style, List<ImageSelectorItem> images)
        {
            if (!_imagesByStyle.TryGetValue(style, out var list))
            {
                _imagesByStyle[style] = list = new List<ImageItem>();
            }
            ImageItem item = null;
            // Only the first allowed size is used, both as the crop target and as the threshold
            // for cropping.
            var size = MaterialStyleHelper.GetMaterialSize(_ideaContent.IdeaTypeInt, 0, false, true, true, 0).FirstOrDefault(); ;
            // The array stays aligned with the picked order. Slots for crop candidates stay null
            // until crop results fill them.
            var itmes = new ImageItem[images.Count];

            var tlist = new List<ImageSelectorItem>();
            for (int i = 0; i < images.Count; i++)
            {
                if (images[i].Width == 600 && images[i].Height == 500)
                {
                    itmes[i] = new ImageItem
                    {
                        Id = -1,
                        Image1 = images[i].Image,
                        Image1Name = images[i].ImageName,
                        Style = style,
                        ImageUrl = images[i].ImageUrl,
                        ImageId = images[i].ImageId,
                        Hieght = images[i].Height,
                        width = images[i].Width
                    };
                }
                else if (images[i].Width == 800 && images[i].Height == 120 && _ideaContent.IdeaTypeInt == 402)
                {
                    itmes[i] = new ImageItem
                    {
                        Id = -1,
                        Image1 = images[i].Image,
                        Image1Name = images[i].ImageName,
                        Style = style,
                        ImageUrl = images[i].ImageUrl,
                        ImageId = images[i].ImageId,
                        Hieght = images[i].Height,
                        width = images[i].Width
                    };
                }
                else if (images[i].Width > size.Width || images[i].Height > size.Height)
                {
                    tlist.Add(images[i]);
                    continue;
                }
                else
                {
                    itmes[i] = new ImageItem
                    {
                        Id = -1,
                        Image1 = images[i].Image,
                        Image1Name = images[i].ImageName,
                        Style = style,
                        ImageUrl = images[i].ImageUrl,
                        ImageId = images[i].ImageId,
                        Hieght = images[i].Height,
                        width = images[i].Width
                    };
                }
            }
            List<ImageItem> clist = new List<ImageItem>();
            var accountId = _accountIds.FirstOrDefault();
            // Cropping runs through BatchProgressHelper as one batch for the first account. A
            // failure is logged to the progress and leaves its slot empty; successes are collected
            // in clist in order.
            BatchProgressHelper.Run<ImageSelectorItem>(() =>
            {
                List<SelectedIndex<ImageSelectorItem>> rtlist = new List<SelectedIndex<ImageSelectorItem>>
                {
                    new SelectedIndex<ImageSelectorItem>(9,accountId, tlist)
                };
                return rtlist;
            }, c =>
            {
                Prilarix.Common.Progress progress = new Prilarix.Common.Progress
                {
                    StartRunFunction = (p, parent) =>
                    {
                        int index = 0;

                        foreach (var key in c.keys)
                        {
                            var result = CropImage(accountId, size.Width, size.Height, key, -1, style);
                            if (result.State != ResultState.Success)
                            {
                                p.WriteLog(null, accountId.ToString(), null, result.Fails[0].Code.ToString(), result.Fails[0].Message);
                            }
                            else
                            {
                                clist.Add(result.Data);
                            }
                            p.SetValue(++index);
                        }
                        return ProgressState.Success;
                    }
                };
                return progress;


            }, null);
            // Crop results fill the empty slots in order, not by source image. With picks [A ok, B
            // large, C ok, D large], if B fails and D succeeds, D's crop takes B's slot: [A, D',
            // C, null].
            if (clist.Count > 0)
            {
                int c = 0, cl = 0;
                for (; c < itmes.Length; c++)
                {
                    if (itmes[c] == null && cl < clist.Count)
                    {
                        itmes[c] = clist[cl++];
                    }
                }
            }
            //主素材写入
            string path2 = AppConfig.GetRecentRecordPath(EForderType.Image);
            // Reads the whole recent-image record, appends the Image1 path of each accepted
            // material and writes the file back. File.ReadAllLines throws when the file does not
            // exist, so the record file must already exist.
            List<string> createdimagerecords = new List<string>(File.ReadAllLines(path2));
            foreach (var selectorItem in itmes)
            {
                if (selectorItem != null)
                {
                    if (selectorItem.Image1 != null)
                    {
                        createdimagerecords.Add(selectorItem.Image1);

                    }
                }
            }
            File.WriteAllLines(path2, createdimagerecords);//主素材路径
            // Single-image styles give each material its own tile, with Ids continuing from the
            // list count.
            if (MaterialStyleHelper.IsSingleStyle(_ideaContent.IdeaTypeInt))
            {
                foreach (var sin in itmes)
                {
                    if (sin != null)
                    {
                        sin.Id = list.Count + 1;
                        list.Add(sin);
                        ImageSingle imageSingle = new ImageSingle(_accountIds, sin, _deliveryType, null, 0);
                        imageSingle.DeleteEvent += ImageControl_DeleteEvent;
                        WrapPanel_Images.Children.Add(imageSingle);
                    }
                }
            }
            else if (MaterialStyleHelper.IsThreeStyle(_ideaContent.IdeaTypeInt))
            {
                // Picks up an incomplete three-image item to keep filling; when several are
                // incomplete, the last one in the list wins.
                foreach (var item2 in list)
                {
                    if (!item2.IsFull)
                    {
                        item = item2;
                    }
                }
                // Each accepted image fills the current item, and the branch taken depends on
                // which slot is still blank. When the third slot is filled, a new item gets a tile
                // and a fresh item is started. For example, 5 images with no partial item give one
                // full tile and leave a partial item holding 2.
                foreach (var success in itmes)
                {
                    if (success != null)
                    {
                        if (item == null)
                        {
                            item = new ImageItem
                            {
                                Id = list.Count + 1,
                                Style = style,
                            };
                        }
                        if (string.IsNullOrWhiteSpace(item.Image1))
                        {
                            item.Add(success.Image1, success.Image1Name);
                        }
                        else if (string.IsNullOrWhiteSpace(item.Image2))
                        {
                            item.Add(success.Image1, success.Image1Name);
                        }
                        else if (string.IsNullOrWhiteSpace(item.Image3))
                        {
                            item.Add(success.Image1, success.Image1Name);
                            if (!list.Contains(item))
                            {
                                ImageThree swipe = new ImageThree(_accountIds, item, _deliveryType);
                                list.Add(item);
                                swipe.DeleteEvent += ImageControl_DeleteEvent;
                                WrapPanel_Images.Children.Add(swipe);
                            }
                            item = null;
                        }
                    }
                }
                // A leftover partial item gets a tile when it holds any image and is not yet
                // listed. A partial item taken from the list is filled in place, and no new tile
                // is added for it.
                if (item != null && item.HasItem == true && !list.Contains(item))
                {
                    ImageThree swipe = new ImageThree(_accountIds, item, _deliveryType);
                    list.Add(item);
                    swipe.DeleteEvent += ImageControl_DeleteEvent;
                    WrapPanel_Images.Children.Add(swipe);
                }
            }
            // Styles that are neither single-image nor three-image still get their paths recorded,
            // but nothing is added to the list.
            TestMaterialsCount();
        }

        /// <summary>
        /// 裁剪图片并下载到本地
        /// </summary>
        private Result<ImageItem> CropImage(long accountId, int width, int height, ImageSelectorItem item, int id, int style)
        {
            // Asks the image service to create a crop of the remote url at the given size, then
            // downloads it into the local material folder under a new GUID name with the original
            // extension. It fails with code -19 when the download fails, or with the first failure
            // code of the crop call.
            ImageItem image = null;
            string name = MyGuid.NewGuid();
            // The extension is the text after the last dot, so ".../photo.big.png" gives "png".
            string exName = item.ImageUrl.Split('.')[item.ImageUrl.Split('.').Length - 1];
            var cutResult = QuaveNor.Baidu.Feed.Image.Add(accountId, new QuaveNor.Baidu.Feed.Model.ImageCropEdit { SrcUrl = item.ImageUrl, Width = width, Height = height, Desc = name });
            // A null Fails collection counts as a successful crop.
            if (cutResult.Fails == null)
            {
                var path = Path.Combine(Config.GetDownMaterialFilePath("img"), $"{name}.{exName}");//远程地址下载到本地、返回文件名
                var err = MyRequest.GetDown(new Prilarix.Common.Progress($"下载裁剪图片：{cutResult.Data.Url}", null), cutResult.Data.Url, Encoding.UTF8, path, null);//裁剪后的图片下载到本地素材路径
                // Accepted when the downloader reports success or when the file exists anyway.
                if (err == ProgressState.Success || File.Exists(path))
                {
                    // The Id is id plus one, so the -1 passed by SetItemsImage gives 0.
                    image = new ImageItem
                    {
                        Id = id + 1,
                        Image1 = path,
                        Image1Name = cutResult.Data.ImageName + $".{exName}",
                        Style = style,
                        ImageUrl = cutResult.Data.Url,
                        Hieght = cutResult.Data.Height,
                        width = cutResult.Data.Width

                    };
                    return new Result<ImageItem>
                    {
                        State = ResultState.Success,
                        Data=image
                    };
                }
                return new Result<ImageItem> { }.Fail(new ResultFail(-19, "素材下载不成功"));
            }
            return new Result<ImageItem> { }.Fail(new ResultFail((int)cutResult.Fails[0].Code, "创建裁剪失败"));
        }
        /// <summary>
        /// Builds one material per picked video, with Ids continuing from the list count. With
        /// extraction on, each tile is queued and its item is not listed here; TaskExecute adds the
        /// extracted item later. With extraction off, the item is listed right away.
        /// </summary>
        private void SetItemsVideo(int style, List<VideoSelectorItem> videos)
        {
            if (!_imagesByStyle.TryGetValue(style, out var list))
            {
                _imagesByStyle[style] = list = new List<ImageItem>();
            }
            // Falls back to the single default format type when none is set.
            if (FormatTypes == null)
            {
                FormatTypes = new List<string>() { "1" };
            }
            if (MaterialStyleHelper.IsVideoStyle(style))
            {
                int index = list.Count;
                foreach (var item in videos)
                {
                    ImageItem image = new ImageItem
                    {
                        Id = index + 1,
                        Image1 = item.Image,
                        width = item.Width,
                        Hieght = item.Height,
                        Image1Name = item.VideoName,
                        VideoUri = item.VideoUri,
                        Style = style,
                        VideoId = item.VideoId
                    };
                    ModuleProceduralIdeaNew.DateSetVideo v = new ModuleProceduralIdeaNew.DateSetVideo();
                    index++;
                    // Counts as vertical only for a portrait video in style 111, 112, 405 or 406.
                    // For example, 720×1280 in style 108 is not vertical.
                    var isvertical = item.Height > item.Width
                        && (style == 111
                        || style == 112
                        || style == 405
                        || style == 406);
                    // Extraction data is built only when extraction is on and takes the first
                    // account, so an empty account list cannot be used here.
                    if (_isFrameExtraction)
                    {
                        v = new ModuleProceduralIdeaNew.DateSetVideo
                        {
                            Image = image,
                            AccId = _accountIds[0],
                            IsVertical = isvertical,
                            VideoHCover = _isfeed,
                            Ftypes = FormatTypes,
                            isCount = true,
                            IsProgram = false,
                            VideoId = item.VideoId
                        };
                    }
                    ImageVideo imageVideo;
                    // Horizontal flag for the tile. With several format types, or a video that is
                    // not portrait, it is style 111 or 112. A portrait video with a single format
                    // type uses any style other than 405 and 406, combined with _isfeed.
                    if (FormatTypes.Count != 1 || item.Height <= item.Width)
                    {
                        imageVideo = new ImageVideo(_accountIds, image, _deliveryType, style == 111 || style == 112, true, false, 0, _isFrameExtraction ? v : null, isvertical);
                    }
                    else
                    {
                        imageVideo = new ImageVideo(_accountIds, image, _deliveryType, style != 405 && style != 406 && _isfeed, true, false, 0, _isFrameExtraction ? v : null, isvertical);
                    }
                    imageVideo.DeleteEvent += ImageControl_DeleteEvent;
                    WrapPanel_Images.Children.Add(imageVideo);
                    // The add button is hidden while extraction is pending, and the tile is queued
                    // for TaskExecute.
                    if (_isFrameExtraction == true)
                    {
                        imageVideo.IsShowAdd = false;
                        imageVideo.Image_Add.Visibility = Visibility.Collapsed;
                        ImageVideo imageVideo1 = imageVideo;
                        fIFOTaskQueue.AddTaskAsyn(imageVideo1);
                    }
                    if (!_isFrameExtraction)
                    {
                        list.Add(image);
                    }
                }
            }
            TestMaterialsCount();
        }

        /// <summary>
        /// Removes the tile, then under the shared lock records the deletion and drops the item its
        /// extraction produced. It then removes the tile's own item and renumbers the list from 1,
        /// so items appended later with Count+1 do not share an Id. For example, Ids 1, 2, 3 with 2
        /// deleted become 1, 2.
        /// </summary>
        private void ImageControl_DeleteEvent(IImageControl image)
        {
            WrapPanel_Images.Children.Remove(image as UserControl);
            lock (_deletedTiles)
            {
                _deletedTiles.Add(image);
                if (_extractedByTile.TryGetValue(image, out var extracted) && _imagesByStyle.TryGetValue(extracted.Style, out var extractedList))
                {
                    extractedList.Remove(extracted);
                }
            }
            // A tile whose style has no list needs no renumbering or recount.
            if (!_imagesByStyle.TryGetValue(image.ImageItem.Style, out var list))
            {
                return;
            }
            list.Remove(image.ImageItem);
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Id = i + 1;
            }
            TestMaterialsCount();
        }
    }
}
