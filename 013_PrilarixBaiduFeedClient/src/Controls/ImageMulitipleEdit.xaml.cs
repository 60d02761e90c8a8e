/*
 * A popup that edits the images of one ImageItem, split into a horizontal tab and a vertical tab.
 * BindImage rebuilds the selected tab's tiles from the item's numbered image slots and appends an
 * add tile while that orientation still has room, and every tab change rebinds. The add tile runs
 * HAdd, which lets the user pick images and uploads any that have no URL. HAdd then has the
 * service crop each image to the tab's material size, downloads the crop, appends its local path
 * to the recent-image record file and stores it in the item. Deleting a tile clears that
 * orientation and re-adds the rest so the slots stay packed, and ResultFilter hands the edited
 * ImageItem back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using QuaveNor.Ellanix;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ImageMulitipleEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ImageMulitipleEdit : UserControlPopup, IResultFilter<ImageItem>
    {
        private List<long> _accountIds = new List<long>();
        /// <summary>
        /// Add tiles for the horizontal and vertical panels; BindImage replaces them with fresh
        /// instances on every rebuild.
        /// </summary>
        ImageSingle _hAdd = new ImageSingle();
        ImageSingle _vAdd = new ImageSingle();
        private int _delivery;
        /// <summary>
        /// Together with _ideaType, decides whether BindImage hides the horizontal tab for items
        /// that are not horizontal-only.
        /// </summary>
        private bool _isVideoCov;
        private ImageItem _imageItem;
        private int _ideaType;

        /// <summary>
        /// 投放类型 1:横版 2:竖版 3:横版,竖版
        /// </summary>
        /// <param name="delivery"></param>
        public ImageMulitipleEdit(List<long> accountIds, ImageItem imageItem, int delivery, bool isVideoCov = true, int IsideaType = 1)
        {
            InitializeComponent();
            this._delivery = delivery;
            this._accountIds = accountIds;
            this._imageItem = imageItem;
            this._isVideoCov = isVideoCov;
            this._ideaType = IsideaType;

            // The handler is attached before the horizontal tab is selected, so selecting it here
            // raises SelectionChanged and builds the tiles through BindImage.
            JwTabControl_Default.SelectionChanged += JwTabControl_Default_SelectionChanged1;
            //if default Horizontal style,then select JwTabControlItem_H
            if (_imageItem.IsH.HasValue)
            {
                if (_imageItem.IsH.Value)
                {
                    JwTabControlItem_H.IsSelected = true;
                }
            }
        }

        private void JwTabControl_Default_SelectionChanged1(object sender, SelectionChangedEventArgs e)
        {
            BindImage();
        }

        private void HAdd()
        {
            ModuleImageSelector win = new ModuleImageSelector() { Width = 727, Height = 500 };
            // The selector is limited to the material sizes for the item's style and the currently
            // selected tab.
            win.SetAccounts(_accountIds, MaterialStyleHelper.GetMaterialSize(_imageItem.Style, _delivery == 1, false, JwTabControlItem_H.IsSelected, true));
            win.SetImageSize(_imageItem.Style, JwTabControl_Default.SelectedIndex);
            // The recommended tab is shown only when the item has a non-zero video id; a null or
            // zero id collapses it.
            if (_imageItem.VideoId != null)
            {
                if (_imageItem.VideoId != 0)
                {
                    win.SetVideoIds(new List<long>() { _imageItem.VideoId.Value });
                }
                else
                {
                    win.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                win.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            }
            // All four selector lists allow only one pick when the item takes at most one image,
            // otherwise several.
            win.ListView_SyncImageList.SelectionMode = win.ListView_MaterialImageList.SelectionMode = win.ListView_RecentImageList.SelectionMode = win.ListView_RecommendedImageList.SelectionMode = _imageItem.MaxCount == 1 ? System.Windows.Controls.SelectionMode.Single : System.Windows.Controls.SelectionMode.Multiple;
            if (!ShellWindow.PopupShowDialog(Localization.GetString("SelectPicture", "选择图片"), win, Window.GetWindow(this)))
            {
                return;
            }
            if (win.Result.Data == null)
            {
                return;
            }
            var style = JwTabControl_Default.SelectedIndex;
            // The target crop size is the first material size returned for the current tab, and
            // the first account is used for every upload and crop.
            var size = MaterialStyleHelper.GetMaterialSize(_imageItem.Style, false, false, style == 1, true).FirstOrDefault();
            long accountId = _accountIds.FirstOrDefault();

            List<ImageSelectorItem> list = new List<ImageSelectorItem>();
            foreach (var imgItem in win.Result.Data)
            {
                list.Add(imgItem);
            }
            InvokeHelper.ControlInvoke(() =>
                {
                    var selectedList = new List<SelectedIndex<ImageSelectorItem>>();
                    // Images the user picked are kept only if they exceed the target size in width
                    // or height; none are kept while the selected orientation is already full.
                    selectedList.Add(new SelectedIndex<ImageSelectorItem>(9, accountId, win.Result.Data.FindAll(n =>
                    {
                        bool isSelectd = false;
                        // The IsSelected read is marshalled through the dispatcher because WPF
                        // control properties may only be read on the UI thread, and the predicate
                        // may run elsewhere.
                        InvokeHelper.Invoke(new Action(() => { isSelectd = JwTabControlItem_H.IsSelected; }), null, true, DispatcherPriority.Normal);
                        if (isSelectd)
                        {
                            if (_imageItem.IsHFull)
                            {
                                return false;
                            }
                        }
                        else if (_imageItem.IsVFull)
                        {
                            return false;
                        }
                        return n.Width > size.Width || n.Height > size.Height;
                    })));
                    return selectedList;
                }, item =>
                {
                    // The Progress runs once per filtered image and reports the running count
                    // through SetValue.
                    return new Prilarix.Common.Progress()
                    {
                        StartRunFunction = (p, parent) =>
                        {
                            int c = 0;
                            foreach (ImageSelectorItem kt in item.keys)
                            {
                                // A local image with no URL is uploaded first, so that Add has a
                                // source URL to crop from.
                                if (kt.ImageUrl == null)
                                {
                                    kt.ImageUrl = QuaveNor.Baidu.Feed.Image.UploadImage(accountId, kt.Image, null).Data.FileUrl;
                                }


                                var result = Add(accountId, size.Width, size.Height, kt);
                                list.Clear();
                                list.Add(result.Data);
                                if (result.State != ResultState.Success)
                                {
                                    // Only the first failure's code and message are written to the
                                    // progress log, tagged with the account id.
                                    p.WriteLog(null, accountId.ToString(), null, result.Fails[0].Code.ToString(), result.Fails[0].Message);
                                }
                                p.SetValue(++c);
                            }
                            return ProgressState.Success;
                        }
                    };


                });
            // Local paths of the new images are appended to the recent-image record, so later
            // selectors can offer them again.
            string recordPath = AppConfig.GetRecentRecordPath(EForderType.Image);

            var lines = new List<string>(File.ReadAllLines(recordPath));

            foreach (var item in list)
            {
                if (item != null && item.Image != null)
                {
                    lines.Add(item.Image);
                }
            }
            File.WriteAllLines(recordPath, lines);

            foreach (var item in list)
            {
                // Images are stored into the selected orientation until _imageItem.Add returns
                // false, after which the remaining ones are skipped.
                if (item != null && !_imageItem.Add(item.Image, item.ImageName, this.JwTabControlItem_H.IsSelected))
                {
                    break;
                }
            }

            BindImage();
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <param name="imageSelectorItem"></param>
        /// <returns></returns>
        Result<ImageSelectorItem> Add(long accountId, int Width, int Height, ImageSelectorItem imageSelectorItem)
        {
            ImageSelectorItem item = null;
            string fullName = null;
            string newName = MyGuid.NewGuid();
            // The extension is the text after the last dot of the URL, so ".../a.b.jpg" gives
            // "jpg"; a URL with no dot yields the whole URL.
            string suffix = (imageSelectorItem.ImageUrl.Split('.')[imageSelectorItem.ImageUrl.Split('.').Length - 1]);
            var reasult = QuaveNor.Baidu.Feed.Image.Add(accountId, new QuaveNor.Baidu.Feed.Model.ImageCropEdit() { SrcUrl = imageSelectorItem.ImageUrl, Width = Width, Height = Height, Desc = newName });
            if (reasult.Fails == null)
            {
                fullName = Path.Combine(Config.GetDownMaterialFilePath("picture"), newName + "." + suffix);
                ProgressState up = MyRequest.GetDown(new Prilarix.Common.Progress("downloading" + reasult.Data.Url, null), reasult.Data.Url, Encoding.UTF8, fullName, null);
                if (up == ProgressState.Success || File.Exists(fullName))
                {
                    item = new ImageSelectorItem()
                    {
                        Height = reasult.Data.Height,
                        Width = reasult.Data.Width,
                        Image = fullName,
                        ImageName = reasult.Data.ImageName + "." + suffix,
                        ImageUrl = reasult.Data.Url,
                        SourceType = (int)MaterialSourceType.VideoFrame,
                        Md5 = MyMD5.GetFileMD5(fullName)
                    };
                    return new Result<ImageSelectorItem>()
                    {
                        State = ResultState.Success,
                        Data = item
                    };
                }
                else
                {
                    return new Result<ImageSelectorItem>().Fail(-19, "下载图片失败");
                }

            }
            else
            {
                return new Result<ImageSelectorItem>().Fail((int)reasult.Fails[0].Code, "添加图片失败");
            }
        }

        #region IResultFilter

        /// <summary>
        /// Each read creates a new, empty Result, so GetValue always builds a fresh success result
        /// around _imageItem.
        /// </summary>
        public Result<ImageItem> Result { get { return new Result<ImageItem>(); } }

        /// <summary>
        /// Called when the popup closes with a result; returns the edited ImageItem wrapped as a
        /// success.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ImageItem> GetValue()
        {
            return this.Result.Success(_imageItem);
        }

        public void SetValue(ImageItem data)
        {
        }
        #endregion

        /// <summary>
        /// Horizontal-only items use slots 1–6 and show only the horizontal tab. Other items keep
        /// vertical images in slots 1–6 and horizontal ones in slots 7–12, passing an offset of 6
        /// to their tiles. Each loop stops at the first empty slot, so the slots are expected to be
        /// filled from the low end without gaps.
        /// </summary>
        private void BindImage()
        {
            // Only the panel of the selected tab is cleared and refilled; the other panel keeps
            // its tiles until its tab is shown.
            if (JwTabControlItem_H.IsSelected)
            {
                WrapPanel_HImages.Children.Clear();
            }
            else
            {
                WrapPanel_VImages.Children.Clear();
            }

            if (_imageItem.IsH == true)
            {
                this.JwTabControlItem_V.Visibility = Visibility.Collapsed;
                for (int i = 1; i <= 6; i++)
                {
                    if (string.IsNullOrEmpty(_imageItem.Images[i].Image))
                    {
                        break;
                    }
                    else
                    {
                        ImageSingle img = new ImageSingle(this._accountIds, _imageItem, _delivery, i, 0, JwTabControlItem_H.IsSelected);
                        img.DeleteEvent += Img_DeleteEvent;
                        WrapPanel_HImages.Children.Add(img);
                    }
                }
            }
            else
            {
                //竖版无禁用横版入口
                if (!this._isVideoCov && this._ideaType==1)
                {
                    JwTabControlItem_H.Visibility = System.Windows.Visibility.Collapsed;
                }
                {
                    if (JwTabControlItem_H.IsSelected)
                    {
                        //横版
                        for (int i = 7; i <= 12; i++)
                        {
                            if (string.IsNullOrEmpty(_imageItem.Images[i].Image))
                            {
                                break;
                            }
                            else
                            {
                                ImageSingle img = new ImageSingle(this._accountIds, _imageItem, _delivery, i, 6, JwTabControlItem_H.IsSelected);
                                img.DeleteEvent += Img_DeleteEvent;
                                WrapPanel_HImages.Children.Add(img);
                            }
                        }
                    }
                    else
                    {
                        //竖版
                        for (int i = 1; i <= 6; i++)
                        {
                            if (string.IsNullOrEmpty(_imageItem.Images[i].Image))
                            {
                                break;
                            }
                            else
                            {
                                ImageSingle img = new ImageSingle(this._accountIds, _imageItem, _delivery, i, 0, JwTabControlItem_H.IsSelected);
                                img.DeleteEvent += Img_DeleteEvent;
                                WrapPanel_VImages.Children.Add(img);
                            }
                        }
                    }
                }
            }


            //最后一个为添加按钮
            if (JwTabControlItem_H.IsSelected)
            {
                if (!_imageItem.IsHFull)
                {
                    _hAdd = new ImageSingle();
                    _hAdd.AddEvent += HAdd;
                    WrapPanel_HImages.Children.Add(_hAdd);
                }
            }
            else
            {
                if (!_imageItem.IsVFull)
                {
                    _vAdd = new ImageSingle();
                    _vAdd.AddEvent += HAdd;
                    WrapPanel_VImages.Children.Add(_vAdd);
                }
            }
        }
        /// <summary>
        /// Rebuilds the selected orientation without the deleted image. It takes the current slot
        /// array, clears that orientation (1 for horizontal, 2 for vertical), then re-adds every
        /// remaining image in the range in order. Re-adding in order closes the gap left by the
        /// deleted image, and BindImage then redraws the tiles.
        /// </summary>
        private void Img_DeleteEvent(IImageControl obj)
        {
            if (!(obj is ImageSingle i))
            {
                return;
            }
            var items = _imageItem.Images;
            _imageItem.Clear(this.JwTabControlItem_H.IsSelected ? 1 : 2);
            //重新将图片加回
            int min = 0;
            int max = 0;
            // The horizontal range is slots 1–6 for horizontal-only items and slots 7–12
            // otherwise, including when IsH is null. The vertical range is always slots 1–6.
            if (this.JwTabControlItem_H.IsSelected)
            {
                if (_imageItem.IsH != null)
                {
                    if (_imageItem.IsH == true)
                    {
                        min = 1;
                        max = 6;
                    }
                    else
                    {
                        min = 7;
                        max = 12;
                    }
                }
                else
                {
                    min = 7;
                    max = 12;
                }
            }
            else
            {
                min = 1;
                max = 6;
            }

            for (int index = min; index < items.Length; index++)
            {
                // The tile's No is taken as its 1-based position within the range, so on the
                // horizontal tab of a mixed item (min 7) a tile with No 2 skips slot 8.
                if (index == i.No + min - 1)
                {
                    continue;
                }
                // The loop ends past the range's last slot or at the end of the array, whichever
                // comes first.
                if (index > max)
                {
                    break;
                }
                _imageItem.Add(items[index].Image, items[index].ImageName, this.JwTabControlItem_H.IsSelected);
            }
            BindImage();
        }

    }
}
