/*
 * Shows one image slot of an ImageItem and lets the user open, delete, add or replace it. Reset
 * sets the item as DataContext and binds ImageSource to one of Image1 to Image13, chosen by the
 * slot index no. Replace either hands off to a ReplaceEvent subscriber or runs the whole flow
 * here: it opens an image picker sized for the item's style, crops picks larger than the target
 * size through the Baidu image API, appends the result to the recent-image file and writes it back
 * into the same ImageN slot. The isH and delivery fields come only from the parameterized
 * constructor and shape both the picker and the target size.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using Common;
    using MaterialStyleHelper = Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper;
    using Converter;
    using Prilarix.Common;
    using SDK;
    using SDK.Feed.Baidu;
    using SDK.Feed.Baidu.Model;
    using SDKV3.Feed.Baidu;

    public partial class ImageSingle : UserControl, IImageControl
    {
        #region  事件

        /// <summary>
        /// Account list from Reset. Only its first entry is used for uploads and crops; the whole
        /// list is passed to the picker.
        /// </summary>
        List<long> accountIds = new List<long>();
        /// <summary>删除图片事件</summary>
        public event Action<IImageControl> DeleteEvent;

        /// <summary>替换事件</summary>
        public event Action<int> ReplaceEvent;

        /// <summary>
        /// Raised when the Image_Add element is clicked; it carries no arguments.
        /// </summary>
        public event Action AddEvent;

        /// <summary>如为1则为百度推广的类型</summary>
        private int delivery;

        /// <summary>
        /// Slot index 0 to 12 into the item's Image1 to Image13 properties. Null means Image1, with
        /// No bound to the data's own No.
        /// </summary>
        private int? no = null;
        /// <summary>
        /// Only the parameterized constructor sets this field; other code reads it as isH ?? true.
        /// </summary>
        private bool? isH = null;
        #endregion  事件

        #region  属性

        /// <summary>图片属性</summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(string),
            typeof(ImageSingle), new PropertyMetadata(string.Empty));

        /// <summary>序号属性</summary>
        public static readonly DependencyProperty NoProperty = DependencyProperty.Register("No", typeof(int), typeof(ImageSingle), new PropertyMetadata(1));

        /// <summary>
        /// Defaults to true, but the parameterless constructor switches it off.
        /// </summary>
        public static readonly DependencyProperty IsShowReplaceProperty = DependencyProperty.Register("IsShowReplace", typeof(bool), typeof(ImageSingle), new PropertyMetadata(true));

        public static readonly DependencyProperty IsShowAddProperty = DependencyProperty.Register("IsShowAdd", typeof(bool), typeof(ImageSingle), new PropertyMetadata(true));

        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImageSource
        {
            // WPF bindings write through SetValue directly, so the setter below runs only when
            // code assigns ImageSource. Reset therefore also binds the button text.
            get { return (string)GetValue(ImageSourceProperty); }
            set 
            { 
                SetValue(ImageSourceProperty, value);
                // Empty or null path shows "+" for adding; otherwise the button reads "替换".
                this.JwButton_Replace.Content = string.IsNullOrEmpty(value) ? "+" : "替换";
            }
        }

        /// <summary>父类二级图片</summary>
        public int No
        {
            get { return (int)GetValue(NoProperty); }
            set { SetValue(NoProperty, value); }
        }

        public bool IsShowReplace
        {
            get { return (bool)GetValue(IsShowReplaceProperty); }
            set { SetValue(IsShowReplaceProperty, value); }
        }

        public bool IsShowAdd
        {
            get { return (bool)GetValue(IsShowAddProperty); }
            set { SetValue(IsShowAddProperty, value); }
        }

        #endregion  属性

        /// <summary>
        /// Null when the DataContext is not an ImageItem, for example before Reset has run.
        /// </summary>
        public ImageItem ImageItem => DataContext as ImageItem;

        /// <summary>构造函数</summary>
        public ImageSingle()
        {
            // Must come first, because InitEvent hooks the named elements that it creates.
            this.InitializeComponent();

            this.InitEvent();

            // This path never calls Reset, so nothing is bound until a caller does so.
            this.IsShowReplace = false;
        }

        public ImageSingle(List<long> accountIds, ImageItem material, int delivery, int? no = null, int? left = 0, bool? isH = null)
        {
            this.InitializeComponent();
            // delivery and isH are stored before Reset so that the replace flow can read them
            // later.
            this.delivery = delivery;
            this.isH = isH;
            InitEvent();
            // left defaults to 0 here, so No equals no unless an offset is given.
            Reset(accountIds, material, no, left);
        }

        /// <summary>绑定事件</summary>
        private void InitEvent()
        {
            // Each handler is attached once per control. Deleting and adding only raise events and
            // leave the data to subscribers.
            this.Image_Delete.MouseDown += this.DeleteImages;
            this.JwButton_Replace.Click += new RoutedEventHandler(ReplaceImages);
            this.Image_Type.MouseDown += this.OpenImages;
            this.Image_Add.MouseDown += this.AddImages;
        }

        private void AddImages(object sender, MouseButtonEventArgs e)
        {
            AddEvent?.Invoke();
        }

        private void ReplaceImages(object sender, RoutedEventArgs e)
        {
            // When the event has a subscriber, it takes over completely and receives the offset No
            // rather than the raw slot index.
            if (this.ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(No);
                return;
            }

            var item = this.DataContext as ImageItem;
            if (item == null)
            {
                return;
            }

            // Picker mode for SetImageSize: 1 when item.IsH is true, 1 or 0 by the isH field when
            // item.IsH is false, and -1 when item.IsH is null.
            ModuleImageSelector image = new ModuleImageSelector() { Width = 727, Height = 500 };
            if (item.IsH != null && item.IsH == true)
            {
                image.SetImageSize(item.Style, 1);
            }
            else if (item.IsH != null && item.IsH == false)
            {
                // isH is nullable and is only assigned by the parameterized constructor. A control
                // built without it takes true, the same default as the account filter below.
                if (isH ?? true)//新需求计划上有无图标的标示
                {
                    image.SetImageSize(item.Style, 1);
                }
                else
                {
                    image.SetImageSize(item.Style, 0);
                }
            }
            else
            {
                image.SetImageSize(item.Style, -1);
            }

            // Sizes here use this control's delivery and isH ?? true. The crop target below uses
            // delivery 0 and its own flag.
            image.SetAccounts(accountIds, MaterialStyleHelper.GetMaterialSize(item.Style, delivery, false, isH ?? true));
            // With a VideoId, the picker also gets that video for its recommended tab; without
            // one, the tab is hidden.
            if (item.VideoId != null)//图片整合时的封面
            {
                image.SetVideoIds(new List<long> { item.VideoId.Value });
            }
            else
            {
                image.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            }
            // Single selection, yet the code below still treats Result.Data as a list and starts
            // from its first entry.
            image.ListView_SyncImageList.SelectionMode = SelectionMode.Single;
            var isUserOk = ShellWindow.PopupShowDialog("图片", image, Window.GetWindow(this));
            // Cancelling the dialog leaves the item and the recent-image file untouched.
            if (!isUserOk)
            {
                return;
            }

            //补充：部分图片不匹配单图规格大小的情况下，把符合的图片取出来弹框
            List<ImageSelectorItem> datas = image.Result.Data;
            if (datas == null || datas.Count <= 0)
            {
                return;
            }
            ImageSelectorItem image1 = null;
            // The landscape flag is true when item.IsH is true, or when it is false and no is 7 or
            // more. For example, IsH false with no 8 gives true, with no 3 gives false, and a null
            // no counts as 0, giving false.
            QuaveNor.Thumbnail.Size size = MaterialStyleHelper.GetMaterialSize(item.Style, 0, false, item.IsH == true || (item.IsH == false && no.GetValueOrDefault() >= 7)).FirstOrDefault();
            // Only the first account is used, so the upload and the crop go to a single Baidu
            // account.
            long accountId = accountIds.FirstOrDefault();
            // Default result: if no pick is cropped, the first pick is stored as it is.
            image1 = datas[0];

            // Only picks wider or taller than the target size are passed on. A pick smaller in
            // both dimensions never reaches the crop loop.
            UIThread.BusyInvoke(() => new System.Collections.Generic.List<QuaveNor.Ellanix.SelectedIndex<ImageSelectorItem>>()
                    {
                        new QuaveNor.Ellanix.SelectedIndex<ImageSelectorItem>(9, accountId, datas.FindAll(a=>a.Width > size.Width || a.Height > size.Height))
                    }, selected => new Prilarix.Common.Progress
                    {
                        StartRunFunction = (p, parent) =>
                        {
                            // Counts processed keys so that the progress value advances by one for
                            // each image.
                            int index = 0;
                            foreach (var key in selected.keys)
                            {
                                if (key.ImageUrl == null)
                                    key.ImageUrl = QuaveNor.Baidu.Feed.Image.UploadImage(accountId, key.Image, null).Data.FileUrl; //现在都是缩略图上传百度账户了，单图要缩略图和原图，所以加一个上传
                                // GetImage returns the input unchanged when its size already
                                // matches; otherwise it has Baidu crop it and downloads the
                                // result.
                                var result = GetImage(accountId, size.Width, size.Height, key);
                                // Overwritten on every iteration, so with several keys the last
                                // one processed ends up in the slot.
                                image1 = result.Data;
                                // A failure is logged with the first fail's code and message, and
                                // the loop goes on with the next key.
                                if (result.State != ResultState.Success)
                                    p.WriteLog(null, accountId.ToString(), null, result.Fails[0].Code.ToString(), result.Fails[0].Message);
                                p.SetValue(++index);
                            }
                            // Reports success even when some crops failed; those failures appear
                            // only in the log.
                            return ProgressState.Success;
                        }
                    }, "正在裁剪并上传图片");

            string recentPath = AppConfig.GetRecentRecordPath(QuaveNor.EForderType.Image);
            // The recent-record file must exist here, because File.ReadAllLines throws when it
            // does not. The whole file is read and rewritten on each replace.
            var recent = new List<string>(File.ReadAllLines(recentPath));
            if (image1 != null)
                recent.Add(image1.Image);
            File.WriteAllLines(recentPath, recent);
            // The same index mapping as in Reset, so the picked image goes back into the property
            // this control displays. Values outside 0 to 12 change nothing.
            if (no.HasValue)
            {
                switch (no)
                {
                    case 0:
                        item.Image1 = image1?.Image;
                        item.Image1Name = image1?.ImageName;
                        break;

                    case 1:
                        item.Image2 = image1?.Image;
                        item.Image2Name = image1?.ImageName;

                        break;

                    case 2:
                        item.Image3 = image1?.Image;
                        item.Image3Name = image1?.ImageName;
                        break;

                    case 3:
                        item.Image4 = image1?.Image;
                        item.Image4Name = image1?.ImageName;
                        break;

                    case 4:
                        item.Image5 = image1?.Image;
                        item.Image5Name = image1?.ImageName;
                        break;

                    case 5:
                        item.Image6 = image1?.Image;
                        item.Image6Name = image1?.ImageName;
                        break;

                    case 6:
                        item.Image7 = image1?.Image;
                        item.Image7Name = image1?.ImageName;
                        break;

                    case 7:
                        item.Image8 = image1?.Image;
                        item.Image8Name = image1?.ImageName;
                        break;

                    case 8:
                        item.Image9 = image1?.Image;
                        item.Image9Name = image1?.ImageName;
                        break;
                    case 9:
                        item.Image10 = image1?.Image;
                        item.Image10Name = image1?.ImageName;
                        break;
                    case 10:
                        item.Image11 = image1?.Image;
                        item.Image11Name = image1?.ImageName;
                        break;
                    case 11:
                        item.Image12 = image1?.Image;
                        item.Image12Name = image1?.ImageName;
                        break;
                    case 12:
                        item.Image13 = image1?.Image;
                        item.Image13Name = image1?.ImageName;
                        break;
                }
            }
            else
            {
                // Without a slot index, the image always goes to Image1, which matches the default
                // binding in Reset.
                item.Image1 = image1?.Image;
                item.Image1Name = image1?.ImageName;
            }
        }

        private Result<ImageSelectorItem> GetImage(long accountId, int width, int height, ImageSelectorItem item)
        {
            // Exact match on both dimensions, for example 400x300 against 400x300, skips the API
            // call entirely.
            if (item.Height == height && item.Width == width)
            {
                return new Result<ImageSelectorItem>() { State = ResultState.Success, Data = item };
            }

            ImageSelectorItem res = null;
            string path = null;
            // This fresh id serves both as the crop's Desc and as the local file name, so each
            // crop gets its own file.
            string desc = MyGuid.NewGuid();
            // Takes the text after the last dot of ImageUrl as the extension, for example
            // "a/b.c.jpg" gives "jpg". A URL without a dot yields the whole string.
            string names = item.ImageUrl.Split('.')[item.ImageUrl.Split('.').Length - 1];
            // Crops from the remote URL when there is one, and otherwise from the local Image
            // path.
            var info = QuaveNor.Baidu.Feed.Image.Add(accountId, new QuaveNor.Baidu.Feed.Model.ImageCropEdit
            {
                SrcUrl = item.ImageUrl == null ? item.Image : item.ImageUrl,
                Width = width,
                Height = height,
                Desc = desc
            });
            // A null Fails list is taken as success for the crop request.
            if (info.Fails == null)
            {
                path = System.IO.Path.Combine(Config.GetDownMaterialFilePath("img") /* the cropped images' folder: a choice, as Helper.cs names it */, $"{desc}.{names}");
                // Success is also accepted when the download fails but a file already exists at
                // the path.
                if (MyRequest.GetDown(new Prilarix.Common.Progress("百度-图片【" + info.Data.Url, null), info.Data.Url, Encoding.UTF8, path, null) == ProgressState.Success
                    || System.IO.File.Exists(path))
                {
                    // Size, name and URL come from the API response, while Image and Md5 come from
                    // the downloaded local file.
                    res = new ImageSelectorItem
                    {
                        Height = info.Data.Height,
                        Width = info.Data.Width,
                        Image = path,
                        ImageName = info.Data.ImageName + "." + names,
                        ImageUrl = info.Data.Url,
                        SourceType = 3,
                        Md5 = MyMD5.GetFileMD5(path)
                    };
                    return new Result<ImageSelectorItem>() { State = ResultState.Success, Data = res };
                }
                else
                {
                    // -19 marks a download failure, which keeps it apart from codes that come from
                    // the API.
                    return new Result<ImageSelectorItem>().Fail(new ResultFail(-19, "下载图片失败。"));
                }
            }
            else
            {
                // Passes on only the first fail's code, paired with a fixed message.
                return new Result<ImageSelectorItem>().Fail(new ResultFail((int)info.Fails[0].Code, $"生成尺寸图片失败。"));
            }
        }

        #region  用户事件

        /// <summary>删除图片事件</summary>
        /// <param name="sender">用户控件</param>
        /// <param name="e">鼠标事件</param>
        private void DeleteImages(object sender, MouseButtonEventArgs e)
        {
            if (this.DeleteEvent != null)
            {
                // Passes the control itself so the subscriber knows which slot to remove.
                this.DeleteEvent(this);
            }
        }

        /// <summary>打开图片事件</summary>
        /// <param name="sender">用户控件</param>
        /// <param name="e">鼠标事件</param>
        private void OpenImages(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Tag is expected to hold a local file path. Missing or nonexistent paths are
                // ignored silently.
                var image = sender as System.Windows.Controls.Image;
                if (image == null || image.Tag == null || !File.Exists(image.Tag.ToString()))
                {
                    return;
                }

                // Opens the file with the shell's default program for its type.
                Process.Start(image.Tag.ToString());
            }
            catch (Exception err)
            {
                // Any failure to start the program is logged and not shown to the user.
                log4net.LogManager.GetLogger(typeof(ImageSingle)).Error("替换图片", err);
            }
        }

        #endregion  用户事件

        #region  赋值操作

        /// <summary>初始化数据</summary>
        /// <param name="accountIds">账户</param>
        /// <param name="material">素材</param>
        /// <param name="no">编号</param>
        /// <param name="left">编号偏移</param>
        public void Reset(List<long> accountIds, ImageItem material, int? no = default, int? left = default)
        {
            // Each call replaces the account list and the data item, so one control can be reused
            // for another item.
            this.accountIds = accountIds;
            this.DataContext = material;

            // Stored even when left is null, so ReplaceImages still writes to this slot while the
            // bindings below fall back to Image1.
            this.no = no;
            // Both values must be given. Otherwise No is bound to the item's own No and the image
            // to Image1.
            if (no != null&&left!=null)
            {
                //做替换的时候就只需取出相应图片，imgsrc获得属性绑定的图片
                No = (int)no - (int)left;
                // Values outside 0 to 12 leave ImageSource unbound.
                switch (no)
                {
                    case 0:
                        this.SetBinding(ImageSourceProperty, "Image1");  //绑定也就是赋值
                        break;

                    case 1:
                        this.SetBinding(ImageSourceProperty, "Image2");
                        break;

                    case 2:
                        this.SetBinding(ImageSourceProperty, "Image3");
                        break;

                    case 3:
                        this.SetBinding(ImageSourceProperty, "Image4");
                        break;

                    case 4:
                        this.SetBinding(ImageSourceProperty, "Image5");

                        break;

                    case 5:
                        this.SetBinding(ImageSourceProperty, "Image6");

                        break;

                    case 6:
                        this.SetBinding(ImageSourceProperty, "Image7");

                        break;

                    case 7:
                        this.SetBinding(ImageSourceProperty, "Image8");

                        break;

                    case 8:
                        this.SetBinding(ImageSourceProperty, "Image9");

                        break;
                    case 9:
                        this.SetBinding(ImageSourceProperty, "Image10");

                        break;
                    case 10:
                        this.SetBinding(ImageSourceProperty, "Image11");
                        break;
                    case 11:
                        this.SetBinding(ImageSourceProperty, "Image12");
                        break;
                    case 12:
                        this.SetBinding(ImageSourceProperty, "Image13");
                        break;
                }
            }
            else
            {
                this.SetBinding(NoProperty, "No");
                this.SetBinding(ImageSourceProperty, "Image1");
            }

            // Button text follows ImageSource even when it changes through binding. The converter
            // gets the same two texts as the setter.
            this.JwButton_Replace.SetBinding(ContentProperty, new Binding 
            { 
                ElementName = "ImageSingle_Default", 
                Path = new PropertyPath("ImageSource"), 
                Converter = new StringToImageReplaceText("+", "替换") 
            });
        }

        #endregion
    }
}
