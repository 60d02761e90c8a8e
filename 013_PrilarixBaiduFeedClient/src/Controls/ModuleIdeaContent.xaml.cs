/*
 * Popup editor for one feed creative. The user picks a style code, chooses images or a video for
 * each slot, and fills in the name, title, overlay texts and an optional brand; GetValue validates
 * all of it and returns it as an IdeaContent. Callers load an existing creative with SetValue,
 * pass accounts with SetAccount and style permissions with SetText. SetAccount has to run before
 * any image pick, because PopImg reads the first account id. Picks flow from the image or video
 * selector dialogs into _content, the preview Image controls and a per-style ImageItem cache, and
 * oversized images are cropped through the image API and downloaded before they are stored.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
using ImageHelper = Prilarix.Baidu.Feed.Client.Common.ImageHelper;
using ImageInfo = QuaveNor.Baidu.Feed.Model.ImageInfo;
using ImageCropEdit = QuaveNor.Baidu.Feed.Model.ImageCropEdit;
using Config = QuaveNor.Config;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleIdeaContent : UserControlPopup, IResultFilter<IdeaContent>
    {
        /// <summary>
        /// Per style code, the images and names last picked for each slot. Entries are created on
        /// first pick or by SetValue and are not removed in this control, so switching styles keeps
        /// earlier picks here.
        /// </summary>
        Dictionary<int, ImageItem> images = new Dictionary<int, ImageItem>();

        /// <summary>
        /// The creative being edited. SetValue replaces it with a copy, and GetValue hands this
        /// same object to Result.Success.
        /// </summary>
        IdeaContent _content = new IdeaContent();
        private long _videoId; 
        /// <summary>
        /// Optional duplicate-name check that GetValue calls with the cleaned name. Returning false
        /// fails validation, and a null delegate lets any name pass because the null-conditional
        /// call is not equal to false.
        /// </summary>
        public Func<string, bool> CheckName;
        /// <summary>
        /// Zero while creating a new creative. SetValue stores the loaded style here, and from then
        /// on Btn_Type_Selected refuses any other style.
        /// </summary>
        int _oldStyle = 0;
        /// <summary>
        /// Permission flags from SetText. VideoHCover drives the horizontal-cover rule for style
        /// 111 in GetValue.
        /// </summary>
        private MaterialStyleHelper.TypeIsBooL _typeIs;
        /// <summary>
        /// Account ids accumulated by SetAccount. PopImg crops with the first entry.
        /// </summary>
        private List<long> accId = new List<long>();
        /// <summary>
        /// Filter list from SetText. The style-111 cover rule applies only when it holds exactly
        /// one entry other than "全部".
        /// </summary>
        private List<string> _ftype = new List<string>();
        /// <summary>
        /// The style group stays hidden until SetAccount shows it, and the second and third image
        /// panels start hidden. The starting style code 101 matches the single-image layout that
        /// ChangeImgTip sets for that code.
        /// </summary>
        public ModuleIdeaContent()
        {
            InitializeComponent();
            JwGroupBox_Style.Visibility = Visibility.Collapsed;
            panel_Img2.Visibility = panel_Img3.Visibility = Visibility.Collapsed;
            this.panel_title.Visibility = Visibility.Visible;

            JwButton_Img1Select.Click += Btn_Img_Select;
            JwButton_Img2Select.Click += Btn_Img_Select;
            JwButton_Img3Select.Click += Btn_Img_Select;
            Image1.MouseDown += Image1_MouseDown;
            Image2.MouseDown += Image2_MouseDown;
            Image3.MouseDown += Image3_MouseDown;
            JwGroupBox_Style.Selected += Btn_Type_Selected;
            MyJwButtonSwitch.Checked += MyJwButtonSwitch_Checked;
            MyJwButtonSwitch.Unchecked += MyJwButtonSwitch_Unchecked;
            JwTextBox_VideoText1.TextChanged += VideoText1_Changed;
            JwTextBox_VideoText2.TextChanged += TextBox_Changed;
            JwTextBox_Name.TextChanged += TextBox_TextChanged;
            _content.IdeaTypeInt = 101;
        }

        /// <summary>
        /// Live byte count of the second video text, measured with Encoding.Default, as GetValue
        /// does when it enforces the 22-byte limit for styles 111 and 112.
        /// </summary>
        private void TextBox_Changed(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_videoH.Number = System.Text.Encoding.Default.GetByteCount(JwTextBox_VideoText2.Text);
        }

        /// <summary>
        /// Live byte count of the first video text, using the same measure as the 8-byte limit in
        /// GetValue.
        /// </summary>
        private void VideoText1_Changed(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_videoV.Number = System.Text.Encoding.Default.GetByteCount(JwTextBox_VideoText1.Text);
        }

        /// <summary>
        /// The counter measures the text after ReplaceSpecialChar, matching the cleaned name that
        /// GetValue checks against 100 bytes. For example, plain ASCII "abc" counts 3.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            JwLabelCount_Name.Number = System.Text.Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text));
        }


        /// <summary>
        /// Clicking a preview opens the same picker as its button by passing that button as the
        /// sender. Btn_Img_Select never reads the null event args.
        /// </summary>
        private void Image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Btn_Img_Select(JwButton_Img1Select, null);
        }

        private void Image2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Btn_Img_Select(JwButton_Img2Select, null);
        }

        private void Image3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Btn_Img_Select(JwButton_Img3Select, null);
        }

        /// <summary>
        /// The switch only shows or hides the brand panel here. GetValue reads the switch itself,
        /// not the panel, to decide whether brand data is required.
        /// </summary>
        private void MyJwButtonSwitch_Checked(object sender, RoutedEventArgs e)
        {
            Panel_DependBrand.Visibility = Visibility.Visible;
        }

        private void MyJwButtonSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            Panel_DependBrand.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Handles a selection in the style group, and a null key is ignored. Once a creative is
        /// loaded the style is fixed, so any different pick is reverted to _oldStyle and nothing
        /// else changes.
        /// </summary>
        private void Btn_Type_Selected(KeyValueItem item)
        {
            var selectedValue = JwGroupBox_Style.GetSelectedKey(); ;
            if (selectedValue == null)
            {
                return;
            }
            var index = System.Convert.ToInt32(selectedValue);
            if (_oldStyle != 0)
            {
                if (index != _oldStyle)
                {
                    JwGroupBox_Style.SetSelectedByKey<int>(_oldStyle);
                }
                return;
            }

            // The preview sources and the _content image paths are cleared. The images cache keeps
            // earlier picks.
            clearImg();
            _content.Image1Path = _content.Image2Path = _content.Image3Path = null;
            _content.Image1Url = _content.Image2Url = _content.Image3Url = null;
            _content.Image1 = _content.Image2 = _content.Image3 = null;
            // From here on the new code drives the layout, the picker sizes and the validation
            // rules.
            _content.IdeaTypeInt = index;
            ChangeImgTip(index);
            // Both captions are first reset to the image caption. For 108, 111 and 405, only the
            // first button then switches to the video caption.
            JwButton_Img1Select.Content = "图片选择";
            JwButton_Img2Select.Content = "图片选择";

            switch (index)
            {
                case 108:
                case 111:
                case 405:
                    JwButton_Img2Select.Content = "图片选择";
                    JwButton_Img1Select.Content = "视频选择";
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Decides per slot whether to open the image picker or the video picker. The button Tag is
        /// the slot key, which PopImg maps as "2" to slot 1, "0" to slot 2 and "1" to slot 3. For
        /// video styles, Tag "2" opens the video picker instead, in cover mode only for style 108.
        /// </summary>
        private void Btn_Img_Select(object sender, RoutedEventArgs e)
        {
            var isVideo = MaterialStyleHelper.IsVideoStyle(_content.IdeaTypeInt);
            var name = ((JwButton)sender).Tag.ToString();

            bool isAdd = true;
            bool isPopImgSelect = true;
            if (isVideo && name == "2")
            {
                isPopImgSelect = false;
            }
            // isAdd is passed to GetMaterialSize. For these four codes Tag "0" turns it false; for
            // every other code and tag it stays true, so that slot is offered a different size
            // list.
            if (_content.IdeaTypeInt == 111 ||
                _content.IdeaTypeInt == 112 ||
                _content.IdeaTypeInt == 405 ||
                _content.IdeaTypeInt == 406)
            {
                if (name == "0")
                { isAdd = false; }
                else if (name == "1")
                {
                    isAdd = true;
                }
            }
            var materialList = MaterialStyleHelper.GetMaterialSize(_content.IdeaTypeInt, 0, false, isAdd, true);
            if (isPopImgSelect)
            {
                PopImg(((JwButton)sender).Tag.ToString(), _content.IdeaTypeInt, materialList);
            }
            else
            {
                PopVideo(_content.IdeaTypeInt == 108);
            }
        }

        /// <summary>
        /// Opens the image picker for one slot, crops oversized picks, records them in the
        /// recent-image file and stores the last pick in the slot. The slot index given to
        /// SetImageSize is Tag minus 2: "2" gives 0, "1" gives -1 and "0" gives -2.
        /// </summary>
        private void PopImg(string tag, int imgStyle, List<QuaveNor.Thumbnail.Size> materialList)
        {
            var materialManagerModuleImageSelector = new ModuleImageSelector() { Width = 727, Height = 500 };
            materialManagerModuleImageSelector.SetAccounts(accId, materialList);
            var image = int.Parse(tag);
            materialManagerModuleImageSelector.SetImageSize(imgStyle, image - 2);
            // The recommended tab is offered only once a video is attached, since it is fed with
            // that video's id.
            if (_content.VideoID != null)
            {
                materialManagerModuleImageSelector.SetVideoIds(new List<long> { _content.VideoID.Value });
            }
            else
            {
                materialManagerModuleImageSelector.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            }
            if (ShellWindow.PopupShowDialog("图片选择", materialManagerModuleImageSelector, Window.GetWindow(this)))
            {
                var imageSelecteds = materialManagerModuleImageSelector.Result.Data;
                var images = new List<ImageSelectorItem>();
                // Cropping runs against the first account only, and an empty account list throws
                // at this index.
                var accId = this.accId[0];
                // images refers to the same list as the selector's Result.Data, so the crop loop's
                // removals and additions change that list too.
                images = imageSelecteds;
                bool isWidescreen = true;

                // For style 111 the target size depends on the slot: Tag "2" passes false and
                // other tags pass true. All other styles pass true, and only the first size in the
                // list is used as the crop target.
                if (imgStyle == 111)
                {
                    isWidescreen = int.Parse(tag) == 2 ? false : true;
                }
                var size = MaterialStyleHelper.GetMaterialSize(imgStyle, 0, false, isWidescreen, true).FirstOrDefault();
                ProgressHelper.Show(() =>
                {
                    // The work list is a single group holding the picks that are wider or taller
                    // than the target. For example, with a 1280x720 target a 1280x800 pick is
                    // included and a 1000x600 pick is not.
                    var two = new List<SelectedIndex<ImageSelectorItem>>() { new SelectedIndex<ImageSelectorItem>(9, this._videoId,
                   imageSelecteds.FindAll(img => img.Width > size.Width || img.Height > size.Height)) };
                    return two;
                }, item =>
                {
                    return new Prilarix.Common.Progress
                    {
                        StartRunFunction = (p, parent) =>
                        {
                            // Oversized picks are cropped one at a time, and the progress value
                            // counts the items processed. Picks of exactly 800x120 are skipped and
                            // kept as they are.
                            int index = 0;
                            foreach (var two in item.keys)
                            {
                                if (two.Width == 800 && two.Height == 120)
                                    continue;
                                var cropResult = CropImage(accId, size.Width, size.Height, two);
                                // The oversized source is replaced by its crop result. A failed
                                // crop drops the source and adds nothing.
                                images.Remove(two);
                                if (cropResult.State == ResultState.Success)
                                {
                                    images.Add(cropResult.Data);
                                }
                                else
                                {
                                    // Only the first failure's code and message are logged,
                                    // together with the account id.
                                    p.WriteLog(new string[] { null, accId.ToString(), null, cropResult.Fails[0].Code.ToString(), cropResult.Fails[0].Message });
                                }
                                p.SetValue(++index);
                            }

                            return ProgressState.Success;
                        }
                    };
                }, "上传图片");

                // Every stored pick that has a local image path is appended to the recent-images
                // record file. The file is rewritten as its old lines followed by the new paths.
                string recFilePath = AppConfig.GetRecentRecordPath(EForderType.图片);
                List<string> NewLineList = new List<string>(File.ReadAllLines(recFilePath));
                foreach (var item in images)
                {
                    if (item != null && item.Image != null)
                    {
                        NewLineList.Add(item.Image);
                    }
                }
                File.WriteAllLines(recFilePath, NewLineList);
                if (images == null)
                    return;


                // The cache entry for the current style is created on first use.
                if (!this.images.ContainsKey(_content.IdeaTypeInt))
                {
                    this.images[_content.IdeaTypeInt] = new ImageItem();
                }


                var imgItem = this.images[_content.IdeaTypeInt];

                // Each pass writes into the same slot, so when several images are picked the last
                // one wins.
                foreach (var imgSelectoritem in images)
                {
                    // Tag "2" fills slot 1, "1" fills slot 3 and "0" fills slot 2. The same value
                    // goes to the content path and image, the preview, the tooltip and the cache.
                    if (tag == "2")
                    {
                        _content.Image1Path = imgSelectoritem?.Image;
                        _content.Image1Url = imgSelectoritem?.ImageUrl;
                        _content.Image1 = imgSelectoritem?.Image;
                        Image1.Source = ImageHelper.LoadBitmapImage(imgSelectoritem?.Image);
                        Image1.ToolTip = imgSelectoritem?.ImageName;
                        imgItem.Image1 = imgSelectoritem?.Image;
                        imgItem.Image1 = imgSelectoritem?.Image;
                        imgItem.Image1Name = imgSelectoritem?.ImageName;
                    }
                    else if (tag == "1")
                    {
                        _content.Image3Path = imgSelectoritem?.Image;
                        _content.Image3Url = imgSelectoritem?.ImageUrl;
                        _content.Image3 = imgSelectoritem?.Image;
                        Image3.Source = ImageHelper.LoadBitmapImage(imgSelectoritem?.Image);
                        Image3.ToolTip = imgSelectoritem?.ImageName;
                        imgItem.Image3 = imgSelectoritem?.Image;
                        imgItem.Image3Name = imgSelectoritem?.ImageName;
                        imgItem.Image3 = imgSelectoritem?.Image;
                    }
                    else if (tag == "0")
                    {
                        _content.Image2Path = imgSelectoritem?.Image;
                        _content.Image2Url = imgSelectoritem?.ImageUrl;
                        _content.Image2 = imgSelectoritem?.Image;
                        Image2.Source = ImageHelper.LoadBitmapImage(imgSelectoritem?.Image);
                        Image2.ToolTip = imgSelectoritem?.ImageName;
                        imgItem.Image2 = imgSelectoritem?.Image;
                        imgItem.Image2 = imgSelectoritem?.Image;
                        imgItem.Image2Name = imgSelectoritem?.ImageName;
                    }
                }

            }
        }



        /// <summary>
        /// Asks the image API for a cropped copy of source.ImageUrl at the given size, then
        /// downloads it into the material folder. The extension is the text after the last dot of
        /// the URL, so "x/a.b.png" gives "png". A failed add returns the first failure code, and a
        /// failed download returns code -19.
        /// </summary>
        private Result<ImageSelectorItem> CropImage(long accountId, int width, int height, ImageSelectorItem source)
        {
            ImageSelectorItem result = null;
            string filePath = null;
            // The same GUID is both the description sent with the crop and the local file name.
            string myGuid = MyGuid.NewGuid();
            string[] array = source.ImageUrl.Split('.');
            string extension = array[array.Length - 1];
            Return<ImageInfo> addResult = QuaveNor.Baidu.Feed.Image.Add(accountId, new ImageCropEdit
            {
                SrcUrl = source.ImageUrl,
                Width = width,
                Height = height,
                Desc = myGuid
            });
            if (addResult.Fails != null)
            {
                return new Result<ImageSelectorItem>().Fail(new ResultFail((int)addResult.Fails[0].Code, "添加图片失败"));
            }

            filePath = Path.Combine(Config.GetDownMaterialFilePath("xiaoluMaterialManager"), myGuid + "." + extension);
            ProgressState progressState = MyRequest.GetDown(
                new Prilarix.Common.Progress("摘取素材" + addResult.Data.Url), addResult.Data.Url,
                System.Text.Encoding.UTF8, filePath);
            // The download counts as done if it reports success or if the file exists anyway.
            if (progressState == ProgressState.Success || File.Exists(filePath))
            {
                // The result carries the size, name and URL reported by the API, plus the local
                // path and the MD5 of the downloaded file.
                result = new ImageSelectorItem
                {
                    Height = addResult.Data.Height,
                    Width = addResult.Data.Width,
                    Image = filePath,
                    ImageName = addResult.Data.ImageName + "." + extension,
                    ImageUrl = addResult.Data.Url,
                    SourceType = 3,
                    Md5 = MyMD5.GetFileMD5(filePath)
                };
                return new Result<ImageSelectorItem>
                {
                    State = ResultState.Success,
                    Data = result
                };
            }

            return new Result<ImageSelectorItem>().Fail(new ResultFail(-19, "下载图片失败"));

        }

        /// <summary>
        /// Opens the video picker for the current style, with cover set to true only for style 108.
        /// After the dialog, the last selected video fills slot 1. Its thumbnail becomes the
        /// preview, the poster and the cached slot-1 image, while its Image value, URI and id go
        /// into _content.
        /// </summary>
        private void PopVideo(bool cover)
        {
            try
            {
                var materialManagerModuleVideoSelector = new ModuleVideoSelector() { Width = 727, Height = 500 };
                materialManagerModuleVideoSelector.SetTypeInt(_content.IdeaTypeInt);
                materialManagerModuleVideoSelector.SetAccounts(accId, cover);

                if (ShellWindow.PopupShowDialog("视频选择", materialManagerModuleVideoSelector, Window.GetWindow(this)))
                {
                    if (!this.images.ContainsKey(_content.IdeaTypeInt))
                    {
                        this.images[_content.IdeaTypeInt] = new ImageItem();
                    }

                    var imgItem = this.images[_content.IdeaTypeInt];


                    foreach (var selectedItem in materialManagerModuleVideoSelector.Result.Data)
                    {
                        Image1.Source = ImageHelper.LoadBitmapImage(selectedItem.ThumbnailImagePath);
                        Image1.ToolTip = selectedItem.VideoName;
                        imgItem.Image1 = selectedItem.Image;
                        imgItem.Image1 = selectedItem.ThumbnailImagePath;
                        _content.VideoUri = selectedItem.VideoUri;
                        _content.VideoID = selectedItem.VideoId;
                        _content.Poster = selectedItem.ThumbnailImagePath;
                        _content.Image1 = selectedItem.Image;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A single result object that every GetValue call reuses, for failures and for success.
        /// </summary>
        Result<IdeaContent> _Result = new Result<IdeaContent>();

        public Result<IdeaContent> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        /// <summary>
        /// The popup's result filter runs the full validation in GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Validates the form and fills _content, stopping at the first rule that fails. The order
        /// is: title (only while its panel is shown), cleaned name and duplicate check, per-style
        /// image and length rules, brand, visibility flags, title, overlay texts for 111 and 112,
        /// and finally the style description.
        /// </summary>
        public Result<IdeaContent> GetValue()
        {
            string title = ""; int strByteLen; int strByteNameLen;

            if (panel_title.Visibility == Visibility.Visible)
            {
                var result = ModuleIdeaTitle_Title.GetValue();
                if (result.State != ResultState.Success)
                {
                    return this.Result.Fail(result.Fails);
                }
                title = StringHelper.ReplaceSpecialChar(result.Data);
            }
            _content.Name = StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text);
            if (CheckName?.Invoke(_content.Name) == false)
            {
                return this.Result.Fail("创意名重复");
            }

            // All limits are in bytes of Encoding.Default, not characters. When the title panel is
            // hidden the title is empty and counts 0, which only styles without a title rule
            // accept.
            strByteLen = System.Text.Encoding.Default.GetByteCount(title);
            strByteNameLen = System.Text.Encoding.Default.GetByteCount(_content.Name);
            // Codes that are not listed, such as 112, 405 and 406, get no image or length checks
            // here.
            switch (_content.IdeaTypeInt)
            {
                case 101:
                    if (string.IsNullOrEmpty(_content.Image1Path))
                    { return this.Result.Fail("请添加推广素材图片"); }
                    if (strByteNameLen <= 0 || strByteNameLen > 100)
                    { return this.Result.Fail("创意名称可输入1-50个汉字，当前已超出长度限制"); }
                    if (strByteLen <= 0 || strByteLen > 36)
                    { return this.Result.Fail("标题可输入1个汉字至12个汉字，当前已超出长度限制"); }
                    break;
                case 107:
                    if (string.IsNullOrEmpty(_content.Image1Path))
                    { return this.Result.Fail("请添加推广素材图片"); }
                    if (strByteNameLen <= 0 || strByteNameLen > 100)
                    { return this.Result.Fail("创意名称可输入1-50个汉字，当前已超出长度限制"); }
                    if (strByteLen <= 0 || strByteLen > 60)
                    { return this.Result.Fail("标题可输入1个汉字至20个汉字，当前已超出长度限制"); }
                    break;
                case 102:
                    if (string.IsNullOrEmpty(_content.Image1Path))
                    { return this.Result.Fail("请添加推广素材图片"); }
                    if (string.IsNullOrEmpty(_content.Image2Path))
                    { return this.Result.Fail("请添加推广素材图片2"); }
                    if (string.IsNullOrEmpty(_content.Image3Path))
                    { return this.Result.Fail("请添加推广素材图片3"); }
                    if (strByteNameLen <= 0 || strByteNameLen > 100)
                    { return this.Result.Fail("创意名称可输入1-50个汉字，当前已超出长度限制"); }
                    if (strByteLen <= 0 || strByteLen > 60)
                    { return this.Result.Fail("标题可输入1个汉字至20个汉字，当前已超出长度限制"); }
                    break;
                case 108:
                    // Style 108 requires slot 2 as its image, since slot 1 holds the video.
                    if (string.IsNullOrEmpty(_content.Image2Path))
                    { return this.Result.Fail("请添加推广素材图片"); }
                    if (string.IsNullOrEmpty(_content.VideoUri))
                    { return this.Result.Fail("请先添加已有视频"); }
                    if (strByteNameLen <= 0 || strByteNameLen > 100)
                    { return this.Result.Fail("创意名称可输入1-50个汉字，当前已超出长度限制"); }
                    if (strByteLen <= 0 || strByteLen > 60)
                    { return this.Result.Fail("标题可输入1个汉字至20个汉字，当前已超出长度限制"); }
                    break;
                case 111:
                    if (string.IsNullOrEmpty(_content.Image2Path))
                    { return this.Result.Fail("请添加推广素材图片1"); }
                    // The horizontal-cover rule applies only when slot 3 is empty, VideoHCover is
                    // set and the filter list is exactly one entry that is not "全部".
                    if (string.IsNullOrEmpty(_content.Image3Path) && _typeIs.VideoHCover && _ftype.Count == 1 && _ftype[0] != "全部")
                    { return this.Result.Fail("请上传横版视频封面，或在账户管理中开启「横版视频系列功能」权限下创意类型。"); }
                    if (string.IsNullOrEmpty(_content.VideoUri))
                    { return this.Result.Fail("请先添加已有视频"); }
                    if (strByteNameLen <= 0 || strByteNameLen > 100)
                    { return this.Result.Fail("创意名称可输入1-50个汉字，当前已超出长度限制"); }
                    if (strByteLen <= 0 || strByteLen > 60)
                    { return this.Result.Fail("标题可输入1个汉字至20个汉字，当前已超出长度限制"); }
                    break;
                case 401:
                    if (string.IsNullOrEmpty(_content.Image1Path))
                    { return this.Result.Fail("请添加推广素材图片"); }
                    if (strByteNameLen <= 0 || strByteNameLen > 100)
                    { return this.Result.Fail("创意名称可输入1-50个汉字，当前已超出长度限制"); }
                    break;
                case 402:
                    if (string.IsNullOrEmpty(_content.Image1Path))
                    { return this.Result.Fail("请添加推广素材图片"); }
                    if (strByteNameLen <= 0 || strByteNameLen > 100)
                    { return this.Result.Fail("创意名称可输入1-50个汉字，当前已超出长度限制"); }
                    break;
                default:
                    break;
            }
            // Brand data is required only while the switch is on. The brand length is counted in
            // characters and must be 1 to 11, so 12 characters fail.
            if (MyJwButtonSwitch.IsChecked == true)
            {
                _content.IsDepend = true;
                string bard = ModuleBrand.GetBrand();
                string img = ModuleBrand.GetImage();
                int len = bard.Length;
                if (len <= 0 || len > 11)
                {
                    return this.Result.Fail("依附品牌名长度应在（1-5个汉字）内");
                }
                _content.Brand = bard;
                if (string.IsNullOrEmpty(img))
                { return this.Result.Fail("请选择使用依附品牌形式"); }
                _content.Url = JwComboBox_clickMonitorUrl.Text;
                _content.Brand = bard;
                _content.UserPortrait = img;
            }
            // These flags are only ever set to true here. A true value carried in through SetValue
            // stays true even if its path is now empty.
            if (!string.IsNullOrEmpty(_content.Image1Path))
            {
                _content.Image1Visiable = true;
            }
            if (!string.IsNullOrEmpty(_content.Image2Path))
            {
                _content.Image2Visiable = true;
            }
            if (!string.IsNullOrEmpty(_content.Image3Path))
            {
                _content.Image3Visiable = true;
            }
            if (!string.IsNullOrEmpty(title))
            {
                _content.IdeaTitle = title;
            }
            // Overlay texts apply only to 111 and 112. A blank text is skipped and leaves the
            // earlier value in _content; longer texts fail above 8 and 22 bytes.
            if (_content.IdeaTypeInt == 111 ||
                _content.IdeaTypeInt == 112)
            {
                if (!string.IsNullOrWhiteSpace(JwTextBox_VideoText1.Text))
                {
                    if (System.Text.Encoding.Default.GetByteCount(JwTextBox_VideoText1.Text) > 8)
                    {
                        return this.Result.Fail("固定文字1最长4个汉字或8个字符");
                    }
                    _content.VideoText1 = JwTextBox_VideoText1.Text;
                }
                if (!string.IsNullOrWhiteSpace(JwTextBox_VideoText2.Text))
                {
                    if (System.Text.Encoding.Default.GetByteCount(JwTextBox_VideoText2.Text) > 22)
                    {
                        return this.Result.Fail("固定文字2最长11个汉字或22个字符");
                    }
                    _content.VideoText2 = JwTextBox_VideoText2.Text;
                }
            }
            // The style text is looked up from the numeric code just before success is returned.
            _content.IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.material_style, _content.IdeaTypeInt);
            return this.Result.Success(_content);
        }
        /// <summary>
        /// Applies style permissions. The flags and the filter list are always stored for GetValue,
        /// but the panels change only for the two style names checked here. For those, QianKaWenAn
        /// shows the video text panels with the texts already in _content, and VideoHCover shows or
        /// hides slot 3.
        /// </summary>
        public void SetText(MaterialStyleHelper.TypeIsBooL typeIs, string style, List<string> ftype)
        {
            _typeIs = typeIs;
            _ftype = ftype;
            if (style == "大盒子标题创意" || style == "大盒子创意")
            {
                if (_typeIs.QianKaWenAn)
                {
                    panel_videoV.Visibility = Visibility.Visible;
                    JwTextBox_VideoText1.Text = _content.VideoText1;
                    JwTextBox_VideoText2.Text = _content.VideoText2;
                    panel_videoH.Visibility = Visibility.Visible;
                    panel_videoVs.Visibility = Visibility.Visible;
                }
                else
                {
                    panel_videoV.Visibility = Visibility.Collapsed;
                    panel_videoH.Visibility = Visibility.Collapsed;
                    panel_videoVs.Visibility = Visibility.Collapsed;
                }

                if (_typeIs.VideoHCover)
                {
                    panel_Img3.Visibility = Visibility.Visible;
                }
                else
                {
                    panel_Img3.Visibility = Visibility.Collapsed;
                }
            }


        }
        /// <summary>
        /// Loads an existing creative, and a null value is ignored. _oldStyle is stored before the
        /// style is selected, so Btn_Type_Selected keeps the loaded images instead of clearing
        /// them.
        /// </summary>
        public void SetValue(IdeaContent value)
        {
            if (value == null)
            {
                return;
            }
            _content = Clone(value);
            // When no title limit is defined for the style, the counter total is 0.
            this.ModuleIdeaTitle_Title.JwLabelCount_NameCount.Total = MaterialStyleHelper.GetTitleLenLimit(_content.IdeaTypeInt)?.Max ?? 0;
            this.ModuleIdeaTitle_Title.SetValue(_content.IdeaTitle);
            JwTextBox_Name.Text = _content.Name;
            _oldStyle = _content.IdeaTypeInt;
            JwGroupBox_Style.SetSelectedByKey<int>(_content.IdeaTypeInt);
            // For 108, 111, 405 and 406 the buttons are captioned as the video and cover pickers.
            switch (_oldStyle)
            {
                case 108:
                case 111:
                case 405:
                case 406:
                    JwButton_Img2Select.Content = "选择封面";
                    JwButton_Img1Select.Content = "视频选择";
                    break;
                default:
                    break;
            }

            ChangeImgTip(_content.IdeaTypeInt);
            // For an attached video, the preview comes from the first entry returned for it. A
            // non-null slot-1 image further down replaces this preview.
            if (_content.VideoID != null && _content.VideoID > 0)
            {
                var img = ImageHelper.GetImageInfo(_videoId, _content.VideoID);
                if (img != null)
                {
                    Image1.Source = ImageHelper.LoadBitmapImage(img[0].Value.ToString());
                }
            }
            // Styles 111 and 112 always show the overlay text panels and slot 3. Other styles hide
            // the text panels and leave slot 3 as ChangeImgTip set it.
            if (_content.IdeaTypeInt == 111 ||
                _content.IdeaTypeInt == 112)
            {
                panel_videoV.Visibility = Visibility.Visible;
                JwTextBox_VideoText1.Text = _content.VideoText1;
                JwTextBox_VideoText2.Text = _content.VideoText2;
                panel_videoH.Visibility = Visibility.Visible;
                panel_videoVs.Visibility = Visibility.Visible;
                panel_Img3.Visibility = Visibility.Visible;
            }
            else
            {
                panel_videoV.Visibility = Visibility.Collapsed;
                panel_videoH.Visibility = Visibility.Collapsed;
                panel_videoVs.Visibility = Visibility.Collapsed;
            }

            // The cache entry for this style is rebuilt from the caller's value, including the
            // image names, which the copy does not carry.
            this.images[value.IdeaTypeInt] = new ImageItem
            {
                Image1 = value.Image1,
                Image1Name = value.Image1Name,
                Image2 = value.Image2,
                Image2Name = value.Image2Name,
                Image3 = value.Image3,
                Image3Name = value.Image3Name,
                VideoUri = value.VideoUri,
            };

            if (_content.Image1 != null)
            {
                Image1.Source = ImageHelper.LoadBitmapImage(_content.Image1);
            }
            if (_content.Image2 != null)
            {
                Image2.Source = ImageHelper.LoadBitmapImage(_content.Image2);
            }
            if (_content.Image3 != null)
            {
                Image3.Source = ImageHelper.LoadBitmapImage(_content.Image3);
            }

            // Setting the switch runs its Checked or Unchecked handler whenever the state changes,
            // which shows or hides the brand panel.
            MyJwButtonSwitch.IsChecked = _content.IsDepend;
            if (_content.IsDepend)
            {
                this.ModuleBrand.SetSource(_content.Brand, _content.UserPortrait);
                JwComboBox_clickMonitorUrl.Text = _content.Url;
            }

        }
        /// <summary>
        /// Builds a new object member by member, so edits made in the popup do not touch the
        /// caller's object. The image names and Poster are not among the copied members.
        /// </summary>
        private IdeaContent Clone(IdeaContent value)
        {
            return new IdeaContent
            {
                Image1 = value.Image1,
                Image1Visiable = value.Image1Visiable,
                HorizontalCoverId = value.HorizontalCoverId,
                HorizontalCover = value.HorizontalCover,
                VideoText1 = value.VideoText1,
                VideoText2 = value.VideoText2,
                Posterid = value.Posterid,
                Image1Path = value.Image1Path,
                Image1Url = value.Image1Url,
                Image2 = value.Image2,
                Image2Visiable = value.Image2Visiable,
                Image2Path = value.Image2Path,
                Image2Url = value.Image2Url,
                Image3 = value.Image3,
                Image3Visiable = value.Image3Visiable,
                Image3Path = value.Image3Path,
                Image3Url = value.Image3Url,

                IdeaType = value.IdeaType,
                IdeaTitle = value.IdeaTitle,
                IdeaTypeInt = value.IdeaTypeInt,
                Name = value.Name,
                Brand = value.Brand,
                UserPortrait = value.UserPortrait,
                Url = value.Url,
                VideoID = value.VideoID,
                IsVerticalVideo = value.IsVerticalVideo,
                Key = value.Key,
                IsDepend = value.IsDepend,
                VideoUri = value.VideoUri
            };
        }
        /// <summary>
        /// Adds to the account list rather than replacing it, so repeated calls accumulate ids. The
        /// style group becomes visible, and the brand module gets the ids only when the list has
        /// entries.
        /// </summary>
        public void SetAccount(List<long> accountIds)
        {
            accId.AddRange(accountIds);
            JwGroupBox_Style.Visibility = Visibility.Visible;
            if (accountIds != null && accountIds.Count > 0)
            {
                this.ModuleBrand.SetAccountId(accountIds);
            }
        }

        /// <summary>
        /// Clears only the preview sources; the content fields and the cache are left alone.
        /// </summary>
        private void clearImg()
        {
            Image1.Source = null;
            Image2.Source = null;
            Image3.Source = null;
        }
        /// <summary>
        /// Sets the panels and the tip for a style. Each call first hides the tip and shows the
        /// title control, then the matching case shows or hides slots 2 and 3 and the title panel.
        /// Codes that are not listed keep the current panel states.
        /// </summary>
        private void ChangeImgTip(int Style)
        {
            JwTextBlock_PicTip.Visibility = Visibility.Collapsed;
            ModuleIdeaTitle_Title.Visibility = Visibility.Visible;
            switch (Style)
            {
                case 101:
                case 107:
                    panel_Img2.Visibility = Visibility.Collapsed;
                    panel_Img3.Visibility = Visibility.Collapsed;
                    panel_title.Visibility = Visibility.Visible;
                    break;
                case 102:
                    panel_Img2.Visibility = Visibility.Visible;
                    panel_Img3.Visibility = Visibility.Visible;
                    panel_title.Visibility = Visibility.Visible;
                    JwTextBlock_PicTip.Visibility = Visibility.Visible;
                    JwTextBlock_PicTip.Text = "视频推广位的图片展示会被制成画质略次、过长会溢出、可旋转的效果";
                    break;
                case 108:
                    panel_title.Visibility = Visibility.Visible;
                    panel_Img2.Visibility = Visibility.Visible;
                    panel_Img3.Visibility = Visibility.Collapsed;
                    JwTextBlock_PicTip.Visibility = Visibility.Visible;
                    JwTextBlock_PicTip.Text = "广告位两侧图片展示会进行一次裁切";
                    break;
                case 111:
                    panel_title.Visibility = Visibility.Visible;
                    panel_Img2.Visibility = Visibility.Visible;
                    panel_Img3.Visibility = Visibility.Visible;
                    break;
                case 405:
                case 406:
                    panel_title.Visibility = Visibility.Collapsed;
                    panel_Img2.Visibility = Visibility.Visible;
                    panel_Img3.Visibility = Visibility.Collapsed;
                    // Hides the title control itself as well as its panel. The start of this
                    // method shows it again for other styles.
                    ModuleIdeaTitle_Title.Visibility = Visibility.Collapsed;
                    panel_videoVs.Visibility = Visibility.Collapsed;
                    panel_videoV.Visibility = Visibility.Collapsed;
                    panel_videoH.Visibility = Visibility.Collapsed;
                    break;
                // 401 and 402 show only slot 1 and no title panel. This matches GetValue, which
                // checks only slot 1 and the name for these codes.
                case 401:
                case 402:
                    panel_title.Visibility = Visibility.Collapsed;
                    panel_Img2.Visibility = Visibility.Collapsed;
                    panel_Img3.Visibility = Visibility.Collapsed;
                    break;
                default:
                    break;
            }

        }
    }
}
