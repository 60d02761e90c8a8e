/*
 * A user control for editing one video entry, which has a video slot (Image1, VideoUri, VideoId)
 * and a second image slot (Image2). The constructor either binds to an ImageItem through Reset or,
 * when a dataset video is given, calls res to switch to the long-image display. Replace clicks
 * either hand the slot number to a ReplaceEvent subscriber or open a selector dialog that writes
 * into the ImageItem in DataContext. For the image slot, picks larger than the style's material
 * size are cropped through the Baidu image API and downloaded, and the result's path is appended
 * to the local recent-image record. Reset and res set the add-button state on the UI thread from
 * the style code, the _isV flag and whether a dataset video exists.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ImageVideo.xaml 的交互逻辑
    /// </summary>
    public partial class ImageVideo : UserControl, IImageControl
    {
        /// <summary>
        /// Account list handed to the selector dialogs and the crop upload; only Reset replaces the
        /// initial empty list.
        /// </summary>
        List<long> _accountIds = new List<long>();
        #region DependencyProperty

        /// <summary>
        /// The three bindable properties below keep their defaults (empty strings, 1) until Reset
        /// binds them to the matching ImageItem members.
        /// </summary>
        public static readonly DependencyProperty ImageSource1Property = DependencyProperty.Register(nameof(ImageSource1), typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ImageSource2Property = DependencyProperty.Register(nameof(ImageSource2), typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty NoProperty = DependencyProperty.Register(nameof(No), typeof(int), typeof(ImageVideo), new PropertyMetadata(1));
        /// <summary>
        /// 是否多图
        /// </summary>
        public static readonly DependencyProperty IsMultipleProperty = DependencyProperty.Register(nameof(IsMultiple), typeof(Boolean), typeof(ImageVideo), new PropertyMetadata(false));
        /// <summary>
        /// 是否显示添加图片按钮
        /// </summary>
        public static readonly DependencyProperty IsShowAddProperty = DependencyProperty.Register(nameof(IsShowAdd), typeof(bool), typeof(ImageVideo), new PropertyMetadata(true));

        #endregion
        #region 参数
        /// <summary>
        /// Delivery value forwarded to material-size lookups and to the multi-image editor.
        /// </summary>
        int delivery = 0;
        /// <summary>
        /// This flag and _isideatype are only forwarded to ImageMulitipleEdit.
        /// </summary>
        bool isVideoCov = false;
        int _isideatype = 0;
        /// <summary>
        /// When non-null, the constructor skips Reset and res shows Image_long with the add button
        /// hidden.
        /// </summary>
        public ModuleProceduralIdeaNew.DateSetVideo _dateSetVideo;
        /// <summary>
        /// 删除事件
        /// </summary>
        public event Action<IImageControl> DeleteEvent;
        /// <summary>
        /// 置换事件，若无，则替自身
        /// </summary>
        public event Action<int> ReplaceEvent;
        public string ImageSource1 { get => (string)GetValue(ImageSource1Property); set => SetValue(ImageSource1Property, value); }
        public string ImageSource2 { get => (string)GetValue(ImageSource2Property); set => SetValue(ImageSource2Property, value); }
        public int No { get => (int)GetValue(NoProperty); set => SetValue(NoProperty, value); }
        /// <summary>
        /// 是否多图
        /// </summary>
        public bool IsMultiple { get => (bool)GetValue(IsMultipleProperty); set => SetValue(IsMultipleProperty, value); }
        /// <summary>
        /// 是否显示添加图片按钮
        /// </summary>
        public bool IsShowAdd { get => (bool)GetValue(IsShowAddProperty); set => SetValue(IsShowAddProperty, value); }
        /// <summary>
        /// Null whenever DataContext is not an ImageItem; handlers that need it check for null or
        /// rely on their catch blocks.
        /// </summary>
        public ImageItem ImageItem => DataContext as ImageItem;
        bool isVideo = false;
        /// <summary>
        /// The item passed to the constructor; Set returns it and Reset reads its Style, even when
        /// Reset is given a different material.
        /// </summary>
        ImageItem imageItem;
        bool _isV;
        /// <summary>
        /// The flag fields are assigned before InitData so it picks the add or replace icon from
        /// the final IsMultiple value.
        /// </summary>
        public ImageVideo(List<long> accountIds, ImageItem imageItem, int delivery, bool isM = false, bool isShowAdd = false, bool isVideoCov = false, int isideatype = 0, ModuleProceduralIdeaNew.DateSetVideo dateSetVideo = null, bool isv = false)
        {
            InitializeComponent();
            _accuntId = accountIds;
            this.delivery = delivery;
            IsMultiple = isM;
            _isV = isv;
            this.imageItem = imageItem;
            _dateSetVideo = dateSetVideo;
            this.isVideoCov = isVideoCov;
            this._isideatype = isideatype;
            IsShowAdd = isShowAdd;
            InitData();

            // Reset is the only step here that sets DataContext, so the dataset-video path depends
            // on DataContext being provided elsewhere.
            if (dateSetVideo == null)
            {
                Reset(accountIds, imageItem);
            }
            else
            {
                res();
            }
        }

        /// <summary>
        /// With this constructor IsMultiple is still false when InitData runs, so the icon is
        /// always the "Replace" resource.
        /// </summary>
        public ImageVideo()
        {
            InitializeComponent();
            InitData();
        }
        #endregion
        private void InitData()
        {
            Image_Add.MouseDown += ImageNew_MouseDown;
            Image_Delete.MouseDown += Image_Delete_MouseDown;
            JwButton_Replace1.Click += JwButton_Replace_Click;
            JwButton_Replace2.Click += JwButton_Replace_ClickImage2;
            Image_Look1.MouseDown += Image_Look_MouseDown;
            Image_Look2.MouseDown += Image_Look2_MouseDown;
            // The icon is read once here; changing IsMultiple later does not swap it.
            Image_Add.Source = this.FindResource(IsMultiple ? "Add" : "Replace") as BitmapImage;
        }

        #region 方法
        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public ImageItem Set() => imageItem;
        public List<long> _accuntId;
        #endregion
        #region UI事件
        /// <summary>
        /// Only used in multiple-image mode. The editor receives a copy, so cancelling leaves the
        /// bound item unchanged, and only a confirmed non-null result is copied back into it.
        /// </summary>
        private void ImageSelected_SelectedEvent(object sender, RoutedEventArgs e)
        {
            if (!IsMultiple) { return; }
            ImageMulitipleEdit ime = new ImageMulitipleEdit(_accountIds, ImageItem.Copy(), delivery, isVideoCov, _isideatype);
            if (!ShellWindow.PopupShowDialog("编辑视频", ime, Window.GetWindow(this)))
            {
                return;
            }
            var result = ime.GetValue();//如果没点确定，会返回null
            if (result == null || result.Data == null) { return; }
            result.Data.CopyTo(ImageItem);
        }
        /// <summary>
        /// A missing ImageItem throws inside the try and is only logged, so the click does nothing.
        /// </summary>
        private void Image_Look_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (ImageItem.VideoUri != null && !string.IsNullOrEmpty(ImageItem.VideoUri.Uri))
                {
                    // Launches the video address through the shell by way of the explicit string
                    // cast of VideoUri.
                    Process.Start((string)ImageItem.VideoUri);
                }
            }
            catch (Exception ex)
            {
                Log.Default.Error("ImageSelected_MouseDown", ex);
            }
        }
        private void Image_Look2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only a local file that exists is opened; an empty path or a missing file returns
                // without logging.
                if (ImageItem == null || string.IsNullOrEmpty(ImageItem.Image2) || !File.Exists(ImageItem.Image2)) { return; }
                Process.Start(ImageItem.Image2);
            }
            catch (Exception ex)
            {
                Log.Default.Error("ImageSelected_MouseDown", ex);
            }
        }
        private void JwButton_Replace_Click(object sender, RoutedEventArgs e)
        {
            var jb = sender as Prilarix.Control.JwButton;
            // The Tag check runs before the ReplaceEvent check, so a button without a Tag does
            // nothing even when a subscriber is attached.
            if (jb == null || jb.Tag == null) { return; }
            string tag = jb.Tag.ToString();
            // A subscriber takes over replacement entirely; it receives this control's No and no
            // dialog opens.
            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(this.No);
                return;
            }
            var items = DataContext as ImageItem;
            if (items == null) { return; }
            ModuleVideoSelector mVideoSelector = new ModuleVideoSelector() { Width = 727, Height = 500 };
            mVideoSelector.SetTypeInt(ImageItem.Style);
            mVideoSelector.SetAccounts(this._accountIds, ImageItem.IsH, Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.GetMaterialSize(ImageItem.Style, delivery, true, true, true));
            // Multiple selection is allowed in all three lists, but only the first selected video
            // is used below.
            mVideoSelector.ListView_VideoList.SelectionMode = SelectionMode.Multiple;
            mVideoSelector.ListView_VideoItems.SelectionMode = SelectionMode.Multiple;
            mVideoSelector.ListView_RecentVideoList.SelectionMode = SelectionMode.Multiple;

            if (!ShellWindow.PopupShowDialog("编辑视频", mVideoSelector, Window.GetWindow(this)))
            {
                return;
            }
            var datas = mVideoSelector.Result.Data;
            if (datas == null || datas.Count <= 0)
            {
                return;
            }
            // Only tag "1" writes the video fields; any other tag closes the dialog without
            // changes.
            switch (tag)
            {
                case "1":
                    items.Image1 = datas[0].Image;
                    items.Image1Name = datas[0].VideoName;
                    items.VideoUri = datas[0].VideoUri;
                    items.VideoId = datas[0].VideoId;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Also reached from the add icon in single mode, so it must not depend on sender.
        /// </summary>
        void JwButton_Replace_ClickImage2(object sender, RoutedEventArgs e)
        {
            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(this.No);
                return;
            }
            var items = DataContext as ImageItem;
            if (items == null) { return; }
            ModuleImageSelector mImageSelector = new ModuleImageSelector() { Width = 727, Height = 500 };

            mImageSelector.SetAccounts(this._accountIds, Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.GetMaterialSize(ImageItem.Style, delivery, false, _isV, true));
            // The conditional applies to the whole || expression: _isV true or style 405/406 gives
            // 0, so style 111 with _isV false gives 1.
            mImageSelector.SetImageSize(items.Style, _isV|| (this.ImageItem.Style == 405 || this.ImageItem.Style == 406) ? 0 : 1);
            
            mImageSelector.ListView_SyncImageList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            // A non-zero VideoId feeds the recommended tab; otherwise that tab is hidden.
            if (items.VideoId.HasValue && items.VideoId.Value != 0)
            {
                mImageSelector.SetVideoIds(new List<long>() { items.VideoId.Value });
            }
            else
            {
                mImageSelector.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            }
            if (!ShellWindow.PopupShowDialog("编辑图片", mImageSelector, Window.GetWindow(this)))
            {
                return;
            }
            List<ImageSelectorItem> datas = mImageSelector.Result.Data;
            if (datas == null || datas.Count <= 0)
            {
                return;
            }
            // With no accounts this is 0, and that value is used for upload and crop.
            var accountId = this._accountIds.FirstOrDefault();
            // Size comes from the first material size for the style with delivery 0, unlike the
            // dialog's lookup, which uses the stored delivery.
            var size = Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.GetMaterialSize(items.Style, 0, false, false, true).FirstOrDefault();
            var image = datas[0];

            // Builds the progress job for one batch. Each item is uploaded first if it has no URL,
            // then cropped to size, and the counter advances per item. A failed crop is logged
            // with the first fail's code and message.
            IProgress update(SelectedIndex<ImageSelectorItem> item)
            {
                return new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent) =>
                    {
                        int i = 0;
                        foreach (var v in item.keys)
                        {
                            if (v.ImageUrl == null)
                                v.ImageUrl = QuaveNor.Baidu.Feed.Image.UploadImage(accountId, v.Image).Data.FileUrl;
                            var result1 = AddImageCropEdit(accountId, size.Width, size.Height, v);
                            // Reassigns the outer image variable captured by this closure; the
                            // code after HandleItemList reads that variable.
                            image = result1.Data;
                            if (result1.State != ResultState.Success)
                            {
                                p.WriteLog(new string[] { null, accountId.ToString(), null, result1.Fails[0].Code.ToString(), result1.Fails[0].Message });
                            }
                            p.SetValue(++i);
                        }
                        return ProgressState.Success;
                    }
                };
            }
            // Only picks that exceed the size in either dimension are cropped: with a 1000x500
            // size, a 1200x400 pick qualifies, while an 800x450 pick stays as datas[0].
            MultipleThread.HandleItemList<ImageSelectorItem>(() =>
                new List<SelectedIndex<ImageSelectorItem>>
                {
                    new SelectedIndex<ImageSelectorItem>(9, accountId, datas.FindAll(a => a.Width > size.Width || a.Height > size.Height))
                }, update, "图片压缩、上传");

            //保留修改记录，存到本地
            string path = AppConfig.GetRecentRecordPath(EForderType.Image);
            // The whole record file is read and rewritten with one line appended; the file must
            // already exist.
            List<string> image_lines = new(File.ReadAllLines(path));
            // A null result leaves both the record file and the item untouched.
            if (image == null) return;
            image_lines.Add(image.Image);
            File.WriteAllLines(path, image_lines);
            items.Image2 = image?.Image;
            items.Image2Name = image?.ImageName;
        }
        /// <summary>
        /// 图片视频-编辑-同步账户图片-添加
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        private Result<ImageSelectorItem> AddImageCropEdit(long accountId, int width, int height, ImageSelectorItem image )
        {
            ImageSelectorItem imageSelectorItem = null;
            string picimagePath = null;
            // The same GUID serves as the crop description and the local file name, so each crop
            // gets its own file.
            var desc = MyGuid.NewGuid();
            var arry1 = image.ImageUrl.Split('.');
            // Text after the last dot of the URL: ".../pic.png" gives "png"; a URL without a dot
            // yields the whole URL.
            string oldSuffix = arry1[arry1.Length - 1];
            var result = QuaveNor.Baidu.Feed.Image.Add(accountId, new QuaveNor.Baidu.Feed.Model.ImageCropEdit { SrcUrl = image.ImageUrl, Width = width, Height = height, Desc = desc });

            // A null Fails list is the only success test for the crop call.
            if (result.Fails == null)
            {
                picimagePath = Path.Combine(SDK.Config.GetDownMaterialFilePath(@"\Image"), desc + "." + oldSuffix);
                var state = SDK.MyRequest.GetDown(new Prilarix.Common.Progress($"正在下载图片：{result.Data.Url}"), result.Data.Url, System.Text.Encoding.UTF8, picimagePath);
                // An existing file counts as success even when the download state is not Success.
                if (state == ProgressState.Success || File.Exists(picimagePath) == true)
                {
                    imageSelectorItem = new ImageSelectorItem()
                    {
                        Height = result.Data.Height,
                        Width = result.Data.Width,
                        Image = picimagePath,
                        ImageName = result.Data.ImageName + '.' + oldSuffix,
                        ImageUrl = result.Data.Url,
                        SourceType = 3,
                        Md5=MyMD5.GetFileMD5(picimagePath)
                    };
                    return new Result<ImageSelectorItem> { State = ResultState.Success, Data = imageSelectorItem };
                }
                else
                {
                    // Download failure is reported with code -19; API failure carries the first
                    // fail's code instead.
                    return new Result<ImageSelectorItem>().Fail(new[] { new ResultFail(-19, "裁剪的图片下载失败") });
                }
            }
            else
            {
                return new Result<ImageSelectorItem>().Fail(new[] { new ResultFail((int)result.Fails[0].Code, "调用饥荒裁剪接口失败") });
            }
        }
        private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The owner handles removal; this control only reports itself.
            DeleteEvent?.Invoke(this);
        }

        private void ImageNew_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Multiple mode opens the item editor; single mode goes straight to replacing the
            // second image.
            if (IsMultiple)
            {
                ImageSelected_SelectedEvent(sender, e);
            }
            else
            {
                JwButton_Replace_ClickImage2(sender, e);
            }
        }

        #endregion
        #region 加载
        /// <summary>
        /// 根据素材刷新添加按钮的显示
        /// </summary>
        /// <param name="images"></param>
        public void res(ImageItem images = null)
        {
            InvokeHelper.Invoke(() =>
            {
                if (images == null)
                {
                    // When there is no dataset and _isV is false, neither branch runs and
                    // IsShowAdd keeps its value.
                    if (_dateSetVideo == null && _isV)
                    {
                        IsShowAdd = true;
                    }
                    // A dataset video hides add and reveals the long-image element.
                    if (_dateSetVideo != null)
                    {
                        IsShowAdd = false;
                        Image_long.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(images.Image2) && string.IsNullOrWhiteSpace(images.Image8))
                    {
                        IsShowAdd = true;
                        Image_Add.Visibility = Visibility.Visible;
                    }
                    else if (images.Style == 111 || images.Style == 112 || images.Style == 3)
                    {
                        IsShowAdd = true;
                        Image_Add.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        IsShowAdd = false;
                        Image_Add.Visibility = Visibility.Collapsed;
                    }
                }
            });
        }
        /// <summary>
        /// 重新绑定
        /// </summary>
        /// <param name="accountIds"></param>
        /// <param name="material"></param>
        public void Reset(List<long> accountIds, ImageItem material)
        {
            InvokeHelper.Invoke(() =>
            {
                _accountIds = accountIds;
                DataContext = material;
                // These bindings have no explicit source, so they resolve against the DataContext
                // set on the line before.
                SetBinding(NoProperty, new Binding(nameof(ImageItem.No)));
                SetBinding(ImageSource1Property, new Binding(nameof(ImageItem.Image1)));
                SetBinding(ImageSource2Property, new Binding(nameof(ImageItem.Image2)));
                JwButton_Replace1.SetBinding(Prilarix.Control.JwButton.ContentProperty, new Binding()
                {
                    ElementName = "ImageVideo_Default",
                    Path = new PropertyPath(nameof(ImageSource1)),
                    Converter = new Prilarix.Baidu.Feed.Client.Converter.StringToImageReplaceText("替换1级图片", "添加1级图片"),
                });
                JwButton_Replace2.SetBinding(Prilarix.Control.JwButton.ContentProperty, new Binding()
                {
                    ElementName = "ImageVideo_Default",
                    Path = new PropertyPath(nameof(ImageSource2)),
                    Converter = new Prilarix.Baidu.Feed.Client.Converter.StringToImageReplaceText("替换2级图片", "添加2级图片"),
                });
                // Reset always starts with the long image hidden; res is what shows it.
                Image_long.Visibility = Visibility.Collapsed;
                if (_isV && Image_Add.Visibility == Visibility.Collapsed)
                {
                    IsShowAdd = true;
                }
                // Style 3 shows add when _isV is false, matching res, which also always shows add
                // for style 3.
                if (!_isV && imageItem.Style == 3)
                {
                    IsShowAdd = true;
                }
                //毫米链
                if (_isV)
                {
                    if (imageItem.Style == 405 || imageItem.Style == 406)
                    {
                        IsShowAdd = false;
                    }
                }
                // Called from the constructor, _dateSetVideo is always null here, so styles
                // 405/406 end with add shown; a later Reset after a dataset video is assigned
                // leaves add hidden.
                if (imageItem.Style == 405 || imageItem.Style == 406)
                {
                    if (_dateSetVideo == null)
                    {
                        IsShowAdd = true;
                    }
                }
            });
        }
        #endregion
    }
}
