/*
 * Lets the user pick images or videos for programmatic feed creatives and turns them into a
 * validated list of IdeaContent results. The style key chosen in JwGroupBox_Style decides the
 * path: keys 0–2 open the image selector, and key 3 opens the video selector. Each choice becomes
 * an ImageItem, kept in _imageItems under its style key, and is shown as a thumbnail control in
 * WrapPanel_Images whose delete event removes it again. Videos set for frame extraction go through
 * fIFOTaskQueue, whose worker adds the extracted cover item later. GetValue, reached through
 * ResultFilter, reads the list for the selected style, checks count limits and required images,
 * and stamps the shared fields and the first account onto each result, so SetAccount must be
 * called first.
 */
using Prilarix.Baidu.Feed.Client.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Prilarix.Common;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using QuaveNor.Ellanix;
using System.Security.Policy;
using Size = QuaveNor.Thumbnail.Size;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleProceduralIdeaNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleProceduralIdeaNew : UserControlPopup, IResultFilter<List<IdeaContent>>
    {
        /// <summary>
        /// When true, the style handler snaps the selector back to _isEditStyle on every selection,
        /// so the style of an existing creative cannot change.
        /// </summary>
        public bool IsEdit { get; set; }

        /// <summary>
        /// Parameter bundle handed to an ImageVideo control for frame extraction. The queue worker
        /// reads it back from the control to extract that video's cover image.
        /// </summary>
        public class DateSetVideo
        {
            public long AccId { get; set; }
            public long VideoId { get; set; }
            public bool VideoHCover { get; set; }
            public bool IsVertical { get; set; }
            public bool IsProgram { get; set; }
            public List<string> Ftypes { get; set; }
            /// <summary>
            /// Set true in ChoiceIsFrameVideo when at most one delivery type is configured.
            /// </summary>
            public bool isCount { get; set; }
            public ImageItem Image { get; set; }
        }
        /// <summary>
        /// Hooks the style and button handlers and creates the extraction queue before any
        /// selection can reach it.
        /// </summary>
        public ModuleProceduralIdeaNew()
        {
            InitializeComponent();
            JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
            this.JwButton_SelectImage.Click += JwButton_SelectImage_Click;

            // Runs once for each queued ImageVideo. It extracts a cover from the control's
            // DateSetVideo, resets and refreshes the control with it, and files the cover under
            // its own style. For frame-extracted videos this is the only place they enter
            // _imageItems, because ChoiceIsFrameVideo skips adding them.
            this.fIFOTaskQueue = new FIFOTaskQueue(item =>
            {
                ImageVideo imgvideo = item.TaskParam[0] as ImageVideo;
                // The result lands in the shared coverImage field, which each queued task
                // overwrites in turn.
                this.coverImage = Prilarix.Baidu.Feed.Client.Common.ExportHelper.GetExtractImages(imgvideo._dateSetVideo);
                imgvideo.Reset(imgvideo._accuntId, coverImage);

                imgvideo.res(coverImage);

                #region 
                // Creates the per-style list on first use, so the first cover of a style starts a
                // new list.
                if (!_imageItems.TryGetValue(coverImage.Style, out List<ImageItem> ilist))
                {
                    _imageItems[coverImage.Style] = ilist = new List<ImageItem>();
                }
                ilist.Add(coverImage);
                #endregion
            });

        }

        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="accountIds"></param>
        public void SetAccount(List<long> accountIds)
        {

            // Appends rather than replaces, so repeated calls add to the list. GetValue stamps
            // every idea with accountIds[0], so the first id passed matters.
            this.accountIds.AddRange(accountIds);
        }

        /// <summary>
        /// Turns the delivery types into distinct strings. For example, ["1","1","2"] becomes
        /// ["1","2"], a count of 2, which rules out the single-type vertical-video branches. A null
        /// list leaves the previous ftypes in place, but _ftype is replaced on every call.
        /// </summary>
        public void SetDeliverys(List<string> _types, int _ftype = 1)
        {
            List<string> ftypes = new List<string>();
            if (_types != null)
            {
                foreach (var item in _types)
                {
                    ftypes.Add(item.ToString());
                }
                this.ftypes = ftypes.Distinct().ToList();
            }
            this._ftype = _ftype;
        }
        /// <summary>
        /// Copies only the vertical-cover flag. ChoiceIsFrameVideo may later overwrite it when
        /// exactly one delivery type is set.
        /// </summary>
        public void SetDates(MaterialStyleHelper.TypeIsBooL typeIs)
        {
            VideoHCover = typeIs.VideoHCover;
        }

        /// <summary>
        /// All three mouse handlers forward to the button handler with null event args. That
        /// handler ignores its arguments and branches on _ideaContent.IdeaTypeInt.
        /// </summary>
        private void SelectImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_SelectImage_Click(JwButton_SelectImage, null);
        }

        private void SelectGroupImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_SelectImage_Click(JwButton_SelectImage, null);
        }

        private void SelectVideo_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_SelectImage_Click(JwButton_SelectImage, null);
        }

        /// <summary>
        /// 设置验证
        /// </summary>
        public Func<string, bool> CheckName;

        /// <summary>
        /// Set through SetIsEdits. It locks the style selection in the handler and stops SetValue
        /// from wiring delete handlers.
        /// </summary>
        bool isedit = false;
        /// <summary>
        /// Last cover produced by the extraction queue worker.
        /// </summary>
        ImageItem coverImage = new ImageItem();

        public FIFOTaskQueue fIFOTaskQueue;

        /// <summary>
        /// Chosen items per style key. Each style keeps its own list, so switching away from a
        /// style and back rebuilds its earlier thumbnails from here.
        /// </summary>
        Dictionary<int, List<ImageItem>> _imageItems = new Dictionary<int, List<ImageItem>>();
        /// <summary>
        /// Working template. It holds the current style key and type label, plus the title, poster,
        /// URL and portrait that GetValue copies into every result.
        /// </summary>
        IdeaContent _ideaContent = new IdeaContent();
        /// <summary>
        /// Cleared and refilled on every GetValue call.
        /// </summary>
        List<IdeaContent> limitIdeaJs = new List<IdeaContent>();

        long uid = 0;
        /// <summary>
        /// Style of the creative loaded by SetValue. While it is set, the handler pulls any other
        /// selection back to this key instead of rebuilding thumbnails.
        /// </summary>
        int? _isEditStyle = null;

        List<long> accountIds = new List<long>();

        int TId = 0;
        /// <summary>
        /// 竖版视频
        /// </summary>
        bool VideoHCover = true;

        /// <summary>
        /// Distinct delivery types from SetDeliverys. A count of exactly one enables the
        /// vertical-video constructor branches.
        /// </summary>
        List<string> ftypes = new List<string>();

        /// <summary>
        /// Delivery code passed to ImageVideo controls built in SetValue.
        /// </summary>
        int _ftype;

        /// <summary>
        /// Runs when the style changes. IsEdit or isedit freezes the selection at _isEditStyle.
        /// Otherwise the handler toggles the frame-extraction controls, records the new style and
        /// clears the panel. It then either snaps back to an edited style or rebuilds one control
        /// per stored item of the new style. For example, choosing key 2 with two items stored
        /// under 2 adds two ImageThree controls.
        /// </summary>
        private void JwGroupBox_Style_Selected(Prilarix.Common.KeyValueItem obj)
        {
            try
            {
                {
                    if (IsEdit)
                    {
                        JwGroupBox_Style.SetSelectedByKey(_isEditStyle);
                    }
                    else
                    {
                        if (isedit)
                        {
                            JwGroupBox_Style.SetSelectedByKey(_isEditStyle);
                            return;
                        }
                        int style = JwGroupBox_Style.GetSelectedKey<int>();
                        // Only the video style (3) shows the frame-extraction option and its hint
                        // text.
                        if (style == 3)
                        {
                            JwTextBlock_Text.Visibility = Visibility.Visible;
                            Grid_isFrameExtractions.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            Grid_isFrameExtractions.Visibility = Visibility.Collapsed;
                            JwTextBlock_Text.Visibility = Visibility.Collapsed;
                        }
                        _ideaContent.IdeaTypeInt = style;
                        // Only the controls are cleared. The items stay in _imageItems, so the
                        // rebuild below can restore them.
                        WrapPanel_Images.Children.Clear();
                        if (_isEditStyle != null)
                        {
                            if (style != _isEditStyle.Value)
                            {
                                JwGroupBox_Style.SetSelectedByKey(_isEditStyle);
                            }
                        }
                        else
                        {
                            SetImageType(style);
                            // A style with no stored list gets a temporary empty one, so nothing
                            // is added and the dictionary is not changed.
                            if (!_imageItems.TryGetValue(_ideaContent.IdeaTypeInt, out List<ImageItem> _idlist))
                            {
                                _idlist = new List<ImageItem>();
                            }
                            if (_idlist.Count > 0)
                            {
                                foreach (var item in _idlist)
                                {
                                    switch (_ideaContent.IdeaTypeInt)
                                    {
                                        case 0:
                                        case 1:
                                            // Keys 0 and 1 both use the single-image control.
                                            ImageSingle _imageSingle = new ImageSingle(accountIds, item, TId, null, 0);
                                            _imageSingle.DeleteEvent += _imageControl_DeleteEvent;
                                            WrapPanel_Images.Children.Add(_imageSingle);
                                            break;
                                        case 2:
                                            ImageThree _imageThree = new ImageThree(accountIds, item, TId);
                                            _imageThree.DeleteEvent += _imageControl_DeleteEvent;
                                            WrapPanel_Images.Children.Add(_imageThree);
                                            break;
                                        case 3:
                                            ImageVideo _imageVideo = null;
                                            // A video is built as vertical only when exactly one
                                            // delivery type is set and it is taller than wide, and
                                            // only then does VideoHCover apply. For example,
                                            // 720×1280 with one type takes this branch, while
                                            // 1280×720 falls to the other.
                                            if (ftypes.Count == 1 && item.Hieght > item.width)
                                            {
                                                _imageVideo = new ImageVideo(accountIds, item, TId, true, true, this.VideoHCover, 1);
                                            }
                                            else
                                            {
                                                _imageVideo = new ImageVideo(accountIds, item, TId, item.Style == 3, true, false);
                                            }
                                            _imageVideo.DeleteEvent += _imageControl_DeleteEvent;
                                            WrapPanel_Images.Children.Add(_imageVideo);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Failures are logged and swallowed, so a bad selection change does not reach the
                // UI thread as an exception.
                log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).Error("程序化编辑", ex);
            }
        }
        /// <summary>
        /// Must be called before SetValue for that method to leave the delete handlers unhooked.
        /// </summary>
        public void SetIsEdits(bool bools)
        {
            isedit = bools;
        }

        /// <summary>
        /// Chooses the accepted sizes and the type label from the current style. Style 3 goes to
        /// the video selector, and every other key passes sizelist to the image selector. For
        /// example, key 1 offers a single 1140×640 size. A key outside 0–3 leaves singleOK true and
        /// opens the image selector with an empty size list.
        /// </summary>
        private void JwButton_SelectImage_Click(object sender, RoutedEventArgs e)
        {
            bool singleOK = true;
            var btn = sender as Prilarix.Control.JwButton;
            List<Size> sizelist = new List<Size>();
            List<Size> sizelist2 = new List<Size>();
            Dictionary<long, List<Size>> sizedic = new Dictionary<long, List<Size>>();
            switch (_ideaContent.IdeaTypeInt)
            {
                #region 选择小图
                case 0:
                    sizelist.Add(new Size(370, 245));
                    // This label is provisional. GetValue sets IdeaType again for each result.
                    _ideaContent.IdeaType = "小图";
                    sizedic[102400] = sizelist;
                    break;
                case 1:
                    sizelist.Add(new Size(1140, 640));
                    _ideaContent.IdeaType = "三列通栏";
                    sizedic[512000] = sizelist;
                    break;
                case 2:
                    sizelist.Add(new Size(370, 245));
                    _ideaContent.IdeaType = "组图";
                    sizedic[102400] = sizelist;
                    break;
                case 3:
                    singleOK = false;
                    sizelist2.Add(new Size(1280, 720));
                    sizelist2.Add(new Size(720, 1280));
                    sizelist.Add(new Size(1140, 640));
                    sizelist.Add(new Size(640, 1140));
                    sizedic[512000] = sizelist;
                    _ideaContent.IdeaType = "视频";
                    break;
                    #endregion
            }
            if (singleOK)//图片
            {
                SelectSingleImage(sizelist);
            }
            else//视频
            {
                SelectSingleVideo();
            }
        }

        /// <summary>
        /// Opens the multi-select image picker with the per-style size limits. If the user
        /// confirms, it converts the picked images into ImageItems for the selected style.
        /// </summary>
        private void SelectSingleImage(List<Size> sizelist)
        {
            //弹窗
            ModuleImageSelector _moduleImageSelector = new ModuleImageSelector();
            _moduleImageSelector.Width = 727;
            _moduleImageSelector.Height = 500;
            _moduleImageSelector.SetImageSize(_ideaContent.IdeaTypeInt);
            _moduleImageSelector.SetAccounts(accountIds, sizelist);
            _moduleImageSelector.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            _moduleImageSelector.ListView_SyncImageList.SelectionMode = SelectionMode.Multiple;
            _moduleImageSelector.ListView_MaterialImageList.SelectionMode = SelectionMode.Multiple;
            _moduleImageSelector.ListView_RecentImageList.SelectionMode = SelectionMode.Multiple;
            _moduleImageSelector.ListView_RecommendedImageList.SelectionMode = SelectionMode.Multiple;

            var result = ShellWindow.PopupShowDialog("选择图片", _moduleImageSelector, Window.GetWindow(this));
            // A cancelled dialog returns here with no change to the stored items.
            if (!result) return;
            List<ImageSelectorItem> SelectItem = _moduleImageSelector.Result.Data;
            if (SelectItem != null)
            {
                // The style is read again from the selector rather than trusting the value that
                // chose the dialog sizes.
                _ideaContent.IdeaTypeInt = this.JwGroupBox_Style.GetSelectedKey<int>();
                ChoicesImages(_ideaContent.IdeaTypeInt, SelectItem);
            }
        }

        /// <summary>
        /// Opens the multi-select video picker, limited to the material sizes for style 3. The
        /// catch only rethrows, so exceptions reach the caller unchanged.
        /// </summary>
        private void SelectSingleVideo()
        {
            try
            {
                ModuleVideoSelector _moduleVideoSelector = new ModuleVideoSelector();
                _moduleVideoSelector.Width = 727;
                _moduleVideoSelector.Height = 500;
                _moduleVideoSelector.SetAccounts(accountIds, null, MaterialStyleHelper.GetMaterialSize(3, 0, true, true, true, 0));

                _moduleVideoSelector.ListView_VideoList.SelectionMode = SelectionMode.Multiple;
                _moduleVideoSelector.ListView_VideoItems.SelectionMode = SelectionMode.Multiple;
                _moduleVideoSelector.ListView_RecentVideoList.SelectionMode = SelectionMode.Multiple;
                var result = ShellWindow.PopupShowDialog("选择视频", _moduleVideoSelector, Window.GetWindow(this));
                if (!result) return;
                List<VideoSelectorItem> SelectItems = _moduleVideoSelector.Result.Data;
                if (SelectItems != null)
                {
                    _ideaContent.IdeaTypeInt = this.JwGroupBox_Style.GetSelectedKey<int>();
                    ChoiceIsFrameVideo(_ideaContent.IdeaTypeInt, SelectItems);
                }
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Reused between calls. GetValue reports success or failure through Fail and Success on
        /// this instance.
        /// </summary>
        public Result<List<IdeaContent>> Result { get; private set; } = new Result<List<IdeaContent>>();

        /// <summary>
        /// Sends the popup's confirm step through the same validation as a direct GetValue call.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Builds one IdeaContent per stored item of the selected style, then validates the count
        /// and each item's required images. The first failing check returns that message. For
        /// example, a group style (2) whose second group lacks image 3 fails on that group's Image3
        /// check.
        /// </summary>
        public Result<List<IdeaContent>> GetValue()
        {
            limitIdeaJs.Clear();

            // A name rejected by the caller's duplicate check stops validation before any images
            // are examined.
            if (CheckName?.Invoke(_ideaContent.Name) == false)
            {
                return this.Result.Fail("创意名称重复");
            }

            int style = JwGroupBox_Style.GetSelectedKey<int>();

            // A style with no stored list fails here. A list that exists but is empty passes and
            // yields no ideas unless the count limit rejects it.
            if (!_imageItems.TryGetValue(style, out List<ImageItem> images))
            {
                return this.Result.Fail("未上传图片");
            }

            #region IdeaContent赋值
            // Each Path field receives the same local path as its image field.
            foreach (var item in images)
            {
                limitIdeaJs.Add(new IdeaContent()
                {
                    Image1 = item.Image1,
                    Image1Name = item.Image1Name,
                    Image1Path = item.Image1,

                    Image2 = item.Image2,
                    Image2Name = item.Image2Name,
                    Image2Path = item.Image2,

                    Image3 = item.Image3,
                    Image3Name = item.Image3Name,
                    Image3Path = item.Image3,

                    Image4 = item.Image4,
                    Image4Name = item.Image4Name,
                    Image4Path = item.Image4,

                    Image5 = item.Image5,
                    Image5Name = item.Image5Name,
                    Image5Path = item.Image5,

                    Image6 = item.Image6,
                    Image6Name = item.Image6Name,
                    Image6Path = item.Image6,

                    Image7 = item.Image7,
                    Image7Name = item.Image7Name,
                    Image7Path = item.Image7,

                    Image8 = item.Image8,
                    Image8Name = item.Image8Name,
                    Image8Path = item.Image8,

                    Image9 = item.Image9,
                    Image9Name = item.Image9Name,
                    Image9Path = item.Image9,

                    Image10 = item.Image10,
                    Image10Name = item.Image10Name,
                    Image10Path = item.Image10,

                    Image11 = item.Image11,
                    Image11Name = item.Image11Name,
                    Image11Path = item.Image11,

                    Image12 = item.Image12,
                    Image12Name = item.Image12Name,
                    Image12Path = item.Image12,

                    Image13 = item.Image13,
                    Image13Name = item.Image13Name,
                    Image13Path = item.Image13,

                    VideoUri = item.VideoUri,
                    VideoID = item.VideoId,
                });
            }
            #endregion

            #region 列表验证
            // Only the upper bound is enforced here. For example, if Max is 3, a fourth item makes
            // the call fail.
            var m = MaterialStyleHelper.GetProgramIdeaCountLimitByStyle(style);
            if (limitIdeaJs.Count > m.Max)
            {
                return this.Result.Fail($"超过最大数量{m.Max}");
            }
            #endregion
            for (int i = 0; i < limitIdeaJs.Count; i++)
            {
                #region 账户ID、title、落地页、用户头像
                // Every result is tied to the first account, so an empty accountIds makes this
                // indexer throw ArgumentOutOfRangeException.
                limitIdeaJs[i].AccId = accountIds[0];
                limitIdeaJs[i].HalfTitle = _ideaContent.HalfTitle;
                limitIdeaJs[i].Poster = _ideaContent.Poster;
                limitIdeaJs[i].Url = _ideaContent.Url;
                limitIdeaJs[i].UserPortrait = _ideaContent.UserPortrait;
                #endregion
                // The enum description is overwritten below for keys 0–3. For any other key it
                // stays as the final label.
                limitIdeaJs[i].IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.创意类型, _ideaContent.IdeaTypeInt);
                // The style key is read from the selector for every item, not from the stored
                // ImageItem.
                limitIdeaJs[i].IdeaTypeInt = this.JwGroupBox_Style.GetSelectedKey<int>();
                switch (limitIdeaJs[i].IdeaTypeInt)
                {
                    #region 上传图片设置宽高和创意类型
                    case 0:
                        if (string.IsNullOrEmpty(limitIdeaJs[i].Image1))
                        {
                            return this.Result.Fail("请确认是否上传图片");
                        }
                        limitIdeaJs[i].IdeaType = "小图";
                        break;
                    case 1:
                        if (string.IsNullOrEmpty(limitIdeaJs[i].Image1))
                        {
                            return this.Result.Fail("请确认是否上传图片");
                        }
                        limitIdeaJs[i].IdeaType = "三列通栏";
                        break;
                    case 2:
                        if (string.IsNullOrEmpty(limitIdeaJs[i].Image1))
                        {
                            return this.Result.Fail("请确认是否上传图片");
                        }
                        if (string.IsNullOrEmpty(limitIdeaJs[i].Image2))
                        {
                            return this.Result.Fail("请确认组图中图片2是否上传图片");
                        }
                        if (string.IsNullOrEmpty(limitIdeaJs[i].Image3))
                        {
                            return this.Result.Fail("请确认组图中图片3是否上传图片");
                        }
                        limitIdeaJs[i].IdeaType = "组图";
                        break;
                    case 3:
                        {
                            // A video needs either a URI or a non-zero, non-null VideoID.
                            if (string.IsNullOrEmpty(limitIdeaJs[i].VideoUri) && (limitIdeaJs[i].VideoID == 0 || limitIdeaJs[i].VideoID == null))
                            {
                                return this.Result.Fail("请选择视频地址");
                            }
                            // Videos require Image2, which holds the cover, rather than Image1.
                            if (string.IsNullOrEmpty(limitIdeaJs[i].Image2))
                            {
                                return this.Result.Fail("请确认是否上传图片");
                            }
                            limitIdeaJs[i].IdeaType = "视频";
                            // An Image3 value marks the video as a platform group-image video.
                            // Without it the video is a normal video.
                            if (string.IsNullOrEmpty(limitIdeaJs[i].Image3))
                            {
                                limitIdeaJs[i].VStyleType = "正常视频视素材";
                            }
                            else
                            {
                                limitIdeaJs[i].VStyleType = "平台组图视频素材";
                            }
                        }
                        break;
                    #endregion
                }
                #region 给_ideaContent赋值判断那个图存在
                // These flags on the shared template are only ever set to true here. Images seen
                // in earlier calls keep their flags after later calls.
                if (!string.IsNullOrEmpty(limitIdeaJs[i].Image1))
                {
                    this._ideaContent.Image1Visiable = true;
                }
                if (!string.IsNullOrEmpty(limitIdeaJs[i].Image2))
                {
                    this._ideaContent.Image2Visiable = true;
                }
                if (!string.IsNullOrEmpty(limitIdeaJs[i].Image3))
                {
                    this._ideaContent.Image3Visiable = true;
                }
                #endregion
            }
            return this.Result.Success(limitIdeaJs);
        }

        /// <summary>
        /// Loads existing creatives for editing. It builds one ImageItem, makes it the only item of
        /// its style, and selects that style. It then adds a control with its default and delete
        /// markers hidden, and hides the select button so no further media can be added.
        /// </summary>
        public void SetValue(List<IdeaContent> values)
        {
            // Null or empty input leaves the control untouched.
            if (values == null || values.Count == 0)
            {
                return;
            }
            if (isedit)
            {
                this.JwGroupBox_Style.Style = null;
            }
            ImageItem _imageItem = new ImageItem();
            foreach (var item in values)
            {
                System.Drawing.Image _image;
                // For a video with a cover path, orientation comes from the cover file's pixel
                // size. For example, 720×1280 gives 2 (vertical), and a square or wide cover gives
                // 1. Image.FromFile throws if the file is missing.
                if (item.Image2 != null && item.IdeaTypeInt == 3)
                {
                    _image = System.Drawing.Image.FromFile(item.Image2);

                    if (_image.Height > _image.Width)
                    {
                        _imageItem.IsVideoType = 2;
                    }
                    else
                    {
                        _imageItem.IsVideoType = 1;
                    }
                }

                // The same ImageItem receives every value's fields in turn.
                _imageItem.Style = item.IdeaTypeInt;
                _imageItem.VideoUri = item.VideoUri;
                _imageItem.Image1 = item.Image1;
                _imageItem.Image2 = item.Image2;
                _imageItem.Image3 = item.Image3;
                _imageItem.Image4 = item.Image4;
                _imageItem.Image5 = item.Image5;
                _imageItem.Image6 = item.Image6;
                _imageItem.Image7 = item.Image7;
                _imageItem.Image8 = item.Image8;
                _imageItem.Image9 = item.Image9;
                _imageItem.Image10 = item.Image10;
                _imageItem.Image11 = item.Image11;
                _imageItem.Image12 = item.Image12;
                _imageItem.Image13 = item.Image13;
                _imageItem.Guid = item.Guid;
                _ideaContent.VideoID = _imageItem.VideoId = item.VideoID;
            }
            // Recording the style before selecting it makes the selection handler treat this key
            // as the edited style.
            _isEditStyle = _imageItem.Style;
            // Replaces any earlier list for this style with just the loaded item.
            this._imageItems[_imageItem.Style] = new List<ImageItem> { _imageItem };
            JwGroupBox_Style.SetSelectedByKey(_imageItem.Style);
            SetImageType(_imageItem.Style);

            // It is the only item, so its id is 1, matching the renumbering used on delete.
            _imageItem.Id = 1;
            #region 循环children找到改图片的容纳控件

            //最多支持13张图片
            switch (_imageItem.Style)
            {
                case 0://单图+文（小图）
                case 1://单图+文（三列通栏）
                case 101:
                case 105:
                case 106:
                case 107:
                case 113:
                case 114:
                case 115:
                case 401:
                case 402:
                case 403:
                case 404:
                    {
                        ImageSingle _imageSingle = new ImageSingle(accountIds, _imageItem, TId);
                        if (!isedit)
                            _imageSingle.DeleteEvent += _imageControl_DeleteEvent;
                        _imageSingle.ImageSingle_DefaultNo.Visibility = Visibility.Collapsed;
                        _imageSingle.Image_Delete.Visibility = Visibility.Collapsed;
                        WrapPanel_Images.Children.Add(_imageSingle);
                        break;
                    }
                case 2://组图+文
                case 102:
                case 104:
                    {
                        ImageThree _imageThree = new ImageThree(accountIds, _imageItem, TId);
                        if (!isedit)
                            _imageThree.DeleteEvent += _imageControl_DeleteEvent;
                        _imageThree.ImageThree_DefaultNo.Visibility = Visibility.Collapsed;
                        _imageThree.Image_Delete.Visibility = Visibility.Collapsed;
                        WrapPanel_Images.Children.Add(_imageThree);
                        break;
                    }
                case 3:  //视频
                case 108:
                case 109:
                case 111:
                case 112:
                    {
                        ImageVideo _imageVideo = null;
                        // IsVideoType is set to 2 only for style 3 with a cover, so codes 108–112
                        // always take the non-vertical branch.
                        if (ftypes.Count == 1 && _imageItem.IsVideoType == 2)
                        {
                            _imageVideo = new ImageVideo(accountIds, _imageItem, TId, true, true, VideoHCover, _ftype);
                        }
                        else
                        {
                            _imageVideo = new ImageVideo(accountIds, _imageItem, TId, _imageItem.Style == 3, true, false, _ftype);
                        }
                        // In edit mode the delete handler is not hooked, so the item stays in
                        // _imageItems.
                        if (!isedit)
                            _imageVideo.DeleteEvent += _imageControl_DeleteEvent;
                        _imageVideo.ImageVideo_DefaultNo.Visibility = Visibility.Collapsed;
                        _imageVideo.Image_Delete.Visibility = Visibility.Collapsed;
                        WrapPanel_Images.Children.Add(_imageVideo);
                        break;
                    }
                default:
                    break;
            }
            #endregion
            this.JwButton_SelectImage.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Labels the select button by style. Keys outside 0–3 leave the previous label.
        /// </summary>
        void SetImageType(int _type)
        {
            switch (_type)
            {
                case 0: this.JwButton_SelectImage.Content = "选择图片"; break;
                case 1: this.JwButton_SelectImage.Content = "选择图片"; break;
                case 2: this.JwButton_SelectImage.Content = "选择图片"; break;
                case 3: this.JwButton_SelectImage.Content = "选择视频"; break;
            }
        }
        //弹窗数据转化ImageItem
        private void ChoicesImages(int _style, List<ImageSelectorItem> items)
        {
            // Ensures a list exists for the style before items are appended to it.
            if (!_imageItems.TryGetValue(_style, out List<ImageItem> ImageItems))
            {
                _imageItems[_style] = ImageItems = new List<ImageItem>();
            }

            ImageItem _nullImageItem = null;
            // Target size is the first material size for the current style. Any selection larger
            // in either dimension must be cropped to this size by the service.
            Size size = MaterialStyleHelper.GetMaterialSize(this._ideaContent.IdeaTypeInt, 0, false).FirstOrDefault();
            // imageTimes keeps the picker's order. Images that fit go straight in, and oversized
            // ones leave a null slot and join tlist. For example, with a 370×245 target, picking
            // 370×245 then 800×600 fills index 0 and queues the second.
            var imageTimes = new ImageItem[items.Count];

            var tlist = new List<ImageSelectorItem>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Width > size.Width || items[i].Height > size.Height)
                {
                    tlist.Add(items[i]);
                }
                else
                {
                    imageTimes[i] = new ImageItem
                    {
                        Id = -1,
                        Image1 = items[i].Image,
                        Image1Name = items[i].ImageName,
                        Style = _style,
                        ImageUrl = items[i].ImageUrl,
                        ImageId = items[i].ImageId,
                        Hieght = items[i].Height,
                        width = items[i].Width,
                    };
                }
            }
            List<ImageItem> clist = new List<ImageItem>();
            long account = accountIds.FirstOrDefault();
            // All oversized images are cropped under one progress task for the first account. Each
            // result, successful or not, is appended to clist in tlist order.
            TaskRunner.RunProgress(() => new List<SelectedIndex<ImageSelectorItem>>
            {
                new SelectedIndex<ImageSelectorItem>(9, account, tlist)
            }, item =>
            {
                Prilarix.Common.Progress tprogress = new Prilarix.Common.Progress
                {
                    StartRunFunction = (p, parent) =>
                    {
                        int v = 0;
                        foreach (var titem in item.keys)
                        {
                            var result = DownloadCropImage(account, size.Width, size.Height, titem, -1, _style);
                            // A failed crop appends its null Data, keeping clist aligned with
                            // tlist so the fill-in below pairs each crop with its slot.
                            clist.Add(result.Data);
                            if (result.State != ResultState.Success)
                            {
                                // Only the first failure's code and message are logged.
                                p.WriteLog(null, account.ToString(), null, result.Fails[0].Code.ToString(), result.Fails[0].Message);
                            }
                            p.SetValue(++v);
                        }
                        return ProgressState.Success;
                    }
                };
                return tprogress;
            }, "裁剪图片");


            // Fills the null slots in order from clist. In the example above, imageTimes[1]
            // becomes clist[0], and a failed crop leaves that slot null so the loops below skip
            // it.
            int m = 0;
            int cc = 0;
            for (; m < imageTimes.Length; m++)
            {
                if (imageTimes[m] == null)
                {
                    imageTimes[m] = clist[cc++];
                }
            }

            // Appends the new local paths to the recent-use record by reading the whole file and
            // writing it back. File.ReadAllLines throws if the file is missing.
            string url = AppConfig.GetRecentRecordPath(QuaveNor.EForderType.Image);

            List<string> rImageUrl = new List<string>(File.ReadAllLines(url));//最近使用
            foreach (var img in imageTimes)
            {
                if (img != null && img.Image1 != null)
                {
                    rImageUrl.Add(img.Image1);
                }
            }
            File.WriteAllLines(url, rImageUrl);

            switch (_style)
            {
                // Each non-null image becomes its own item. Ids continue from the current count,
                // so three new images after two stored ones get ids 3, 4 and 5.
                case 0://单图+文（小图）
                case 1://单图+文（三列通栏）
                    {
                        foreach (var item in imageTimes)
                        {
                            if (item != null)
                            {
                                item.Id = ImageItems.Count + 1;
                                ImageItems.Add(item);
                                ImageSingle _imageSingle = new ImageSingle(accountIds, item, TId);
                                _imageSingle.DeleteEvent += _imageControl_DeleteEvent;
                                WrapPanel_Images.Children.Add(_imageSingle);
                            }
                        }
                        break;
                    }
                // Resumes the last group that is not full, if one exists. Each picked image is
                // added to the current group's next empty slot among Image1–Image3, and filling
                // Image3 closes the group and adds its control. For example, four images and no
                // partial group give one full group plus a one-image group.
                case 2:
                    foreach (var item in ImageItems)
                    {
                        if (item.IsFull == false)
                        {
                            _nullImageItem = item;
                        }
                    }
                    int i = 0;//记录上传数量
                    foreach (var item in imageTimes)
                    {
                        if (item != null)
                        {
                            i++;
                            if (_nullImageItem == null)
                            {
                                // A new group takes the next id after the stored items, but it is
                                // added to the list only when its control is created.
                                _nullImageItem = new ImageItem()
                                {
                                    Id = ImageItems.Count + 1,
                                    Style = _style
                                };
                            }
                            if (_nullImageItem != null)
                            {
                                if (string.IsNullOrWhiteSpace(_nullImageItem.Image1))
                                {
                                    _nullImageItem.Add(item.Image1, item.Image1Name);
                                }
                                else if (string.IsNullOrWhiteSpace(_nullImageItem.Image2))
                                {
                                    _nullImageItem.Add(item.Image1, item.Image1Name);
                                }
                                else if (string.IsNullOrWhiteSpace(_nullImageItem.Image3))
                                {
                                    _nullImageItem.Add(item.Image1, item.Image1Name);
                                    // A resumed group is already stored and shown, so completing
                                    // it adds no second control.
                                    if (ImageItems.Contains(_nullImageItem) == false)
                                    {
                                        ImageThree _imageThree = new ImageThree(accountIds, _nullImageItem, TId);
                                        ImageItems.Add(_nullImageItem);
                                        _imageThree.DeleteEvent += _imageControl_DeleteEvent;
                                        WrapPanel_Images.Children.Add(_imageThree);
                                    }
                                    _nullImageItem = null;
                                }
                            }
                        }
                    }
                    // A trailing group with one or two images is still stored and shown, so
                    // GetValue can report its missing images.
                    if (_nullImageItem != null && _nullImageItem.HasItem)
                    {
                        if (ImageItems.Contains(_nullImageItem) == false)
                        {
                            ImageThree _imageThree = new ImageThree(accountIds, _nullImageItem, TId);
                            ImageItems.Add(_nullImageItem);
                            _imageThree.DeleteEvent += _imageControl_DeleteEvent;
                            WrapPanel_Images.Children.Add(_imageThree);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Asks the service to crop the source URL to width×height, tagged with a fresh GUID. On
        /// success it downloads the cropped image into the material folder as the GUID plus the
        /// source extension. For example, ".../a.jpg" becomes "&lt;guid&gt;.jpg". The download
        /// counts as done if it succeeds or the file already exists.
        /// </summary>
        private Result<ImageItem> DownloadCropImage(long accountID, int width, int height, ImageSelectorItem items, int cid, int _nowstyle)
        {
            ImageItem imageItem = null;
            string saveFilePath = null;
            string imgmd5 = Prilarix.Common.MyGuid.NewGuid();
            // The extension is the text after the last dot. A URL with no dot yields the whole
            // URL.
            string urlLast = items.ImageUrl.Split('.')[items.ImageUrl.Split('.').Length - 1];
            var ret = QuaveNor.Baidu.Feed.Image.Add(accountID,
                new QuaveNor.Baidu.Feed.Model.ImageCropEdit
                {
                    SrcUrl = items.ImageUrl,
                    Width = width,
                    Height = height,
                    Desc = imgmd5
                });
            // A null Fails marks a successful crop.
            if (ret.Fails == null)
            {
                saveFilePath = System.IO.Path.Combine(QuaveNor.Config.GetDownMaterialFilePath("Image"), imgmd5 + "." + urlLast);
                if (MyRequest.GetDown(new Prilarix.Common.Progress("下载信息流素材:" + ret.Data.Url, null), ret.Data.Url, System.Text.Encoding.UTF8, saveFilePath) == ProgressState.Success || File.Exists(saveFilePath))
                {
                    imageItem = new ImageItem
                    {
                        Id = cid + 1,
                        Image1 = saveFilePath,
                        Image1Name = ret.Data.ImageName + "." + urlLast,
                        Style = _nowstyle,
                        ImageUrl = ret.Data.Url,
                        Hieght = ret.Data.Height,
                        width = ret.Data.Width
                    };
                    return new Result<ImageItem> { State = ResultState.Success, Data = imageItem };
                }
                else
                {
                    // Crop succeeded but the file could not be fetched, so the fixed code -19 is
                    // reported.
                    return new Result<ImageItem> { }.Fail(new ResultFail(-19, "下载Url素材失败"));
                }
            }
            // Crop failure carries the service's first failure code.
            return new Result<ImageItem> { }.Fail(new ResultFail((int)ret.Fails[0].Code, "图片裁剪失败"));
        }

        /// <summary>
        /// 是否点击视频抽帧按钮
        /// </summary>
        bool IsFrameExtraction;
        /// <summary>
        /// 选择视频
        /// </summary>
        /// <param name="_style"></param>
        /// <param name="SelectItems"></param>
        private void ChoiceIsFrameVideo(int _style, List<VideoSelectorItem> SelectItems)
        {
            // Turns picked videos into ImageItems with thumbnail controls. With extraction off
            // they are stored at once. With extraction on, each control is queued and the queue
            // worker stores the extracted cover.
            if (!_imageItems.TryGetValue(_style, out List<ImageItem> ImageItems))
            {
                _imageItems[_style] = ImageItems = new List<ImageItem>();
            }
            // Key 2 on the extraction selector means frame extraction is on.
            IsFrameExtraction = (JwButton_isFrameExtraction.GetSelectedKey<int>() == 2);
            // Only the video style is handled. Any other key leaves the picked videos unused.
            if (_style == 3)
            {
                // Ids continue after the items already stored, so two videos added to three stored
                // items get ids 4 and 5.
                int nowstyle = ImageItems.Count;
                foreach (var video in SelectItems)
                {
                    nowstyle++;
                    ImageItem _imageItem = new ImageItem
                    {
                        Id = nowstyle,
                        Image1 = video.Image,
                        Hieght = video.Height,
                        width = video.Width,
                        Image1Name = video.VideoName,
                        VideoUri = video.VideoUri,
                        VideoId = video.VideoId,
                        Style = _style
                    };

                    DateSetVideo Date = new DateSetVideo();

                    bool IsVertical = _style == 3 && video.Height > video.Width ? true : false;

                    if (this.ftypes != null)
                    {
                        // With exactly one delivery type, the vertical-cover flag is recomputed
                        // from that type, replacing the SetDates value. A non-numeric type
                        // converts to 0 through the ToInt default.
                        if (ftypes.Count == 1)
                        {
                            var ftNew = MaterialStyleHelper.IsFtypes(new int[] { MyConvert.ToInt(ftypes[0], 0) }, 1);
                            VideoHCover = ftNew.VideoHCover;

                        }
                    }

                    // The bundle is filled only for extraction. Otherwise null is passed to the
                    // control, not this empty instance.
                    if (IsFrameExtraction)
                    {
                        Date = new DateSetVideo
                        {
                            Image = _imageItem,
                            AccId = accountIds[0],
                            IsVertical = IsVertical,
                            VideoHCover = VideoHCover,
                            Ftypes = ftypes,
                            isCount = ftypes.Count <= 1,
                            IsProgram = true,
                            VideoId = video.VideoId
                        };
                    }
                    ImageVideo _imageVideo = null;
                    // Same vertical rule as the style handler, but with a fixed delivery code of 1
                    // or 0 instead of _ftype.
                    if (ftypes != null && ftypes.Count == 1 && video.Height > video.Width)
                    {
                        _imageVideo = new ImageVideo(accountIds, _imageItem, TId, true, true, VideoHCover, 1, IsFrameExtraction ? Date : null, IsVertical);
                    }
                    else
                    {
                        _imageVideo = new ImageVideo(accountIds, _imageItem, TId, _style == 3, true, false, 0, IsFrameExtraction ? Date : null, IsVertical);
                    }


                    _imageVideo.DeleteEvent += _imageControl_DeleteEvent;
                    WrapPanel_Images.Children.Add(_imageVideo);
                    // An extracting control hides its add button and goes into the queue. The
                    // worker later resets it with the extracted cover.
                    if (IsFrameExtraction)
                    {
                        _imageVideo.IsShowAdd = false;
                        _imageVideo.Image_Add.Visibility = Visibility.Collapsed;
                        fIFOTaskQueue.AddTaskAsyn(_imageVideo);


                    }
                    // Without extraction the item is recorded now. An extracting video never
                    // enters the list directly.
                    if (!IsFrameExtraction)
                    {
                        ImageItems.Add(_imageItem);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the control and its item, then renumbers the remaining items of that style from
        /// 1. For example, deleting id 2 of 1, 2, 3 leaves 1, 2.
        /// </summary>
        private void _imageControl_DeleteEvent(IImageControl _imageControl)
        {
            this.WrapPanel_Images.Children.Remove(_imageControl as UserControl);
            // The control is removed even when its style has no stored list.
            if (!_imageItems.TryGetValue(_imageControl.ImageItem.Style, out List<ImageItem> _ImageItems))
            {
                return;
            }
            _ImageItems.Remove(_imageControl.ImageItem);
            //重新排序
            for (int m = 0; m < _ImageItems.Count; m++)
            {
                _ImageItems[m].Id = m + 1;
            }
        }
    }
}
