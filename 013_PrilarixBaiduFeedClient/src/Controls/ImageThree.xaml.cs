/*
 * A WPF user control that shows the three images of one image material and lets the user view,
 * delete, upload or replace each of them. The constructor that takes arguments wires the mouse and
 * button handlers, then Reset sets the ImageItem as DataContext and binds the control's dependency
 * properties to its No and Image1–Image3. A replace click either hands the slot off through
 * ReplaceEvent or opens an image picker itself. The picked image is cropped through the Baidu feed
 * image API and downloaded, recorded in the recent-image file, and written back into the ImageItem
 * slot named by the clicked element's Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Converter;
using QuaveNor.Ellanix;
using QuaveNor.Thumbnail;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System.Diagnostics;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Baidu;
using log4net;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ImageThree : UserControl, IImageControl
    {
        /// <summary>
        /// 删除图片事件
        /// </summary>
        public event Action<IImageControl> DeleteEvent;

        /// <summary>
        /// 替换图片事件
        /// </summary>
        public event Action<int> ReplaceEvent;

        #region 依赖属性
        /// <summary>
        /// Each image path defaults to an empty string, so the button converter shows the upload
        /// text until a path is bound.
        /// </summary>
        public static readonly DependencyProperty ImageSource1Property =
            DependencyProperty.Register("ImageSource1", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ImageSource2Property =
            DependencyProperty.Register("ImageSource2", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ImageSource3Property =
            DependencyProperty.Register("ImageSource3", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));
        /// <summary>
        /// Slot number of this material, bound from ImageItem.No and passed to ReplaceEvent
        /// subscribers.
        /// </summary>
        public static readonly DependencyProperty NoProperty =
            DependencyProperty.Register("No", typeof(int), typeof(ImageThree), new PropertyMetadata(1));

        //根据资源添加改变图片地址
        public string ImageSource1
        {
            get { return (string)GetValue(ImageSource1Property); }
            set { SetValue(ImageSource1Property, value); }
        }
        public string ImageSource2
        {
            get { return (string)GetValue(ImageSource2Property); }
            set { SetValue(ImageSource2Property, value); }
        }
        /// <summary>
        /// WPF bindings set the value through SetValue directly and skip this wrapper, so the
        /// button text change in the setter runs only when code assigns ImageSource3 itself.
        /// </summary>
        public string ImageSource3
        {
            get { return (string)GetValue(ImageSource3Property); }
            set
            {
                SetValue(ImageSource3Property, value);
                JwButton_Replace3.Content = string.IsNullOrEmpty(value) ? "上传图片" : "更换图片";
            }
        }
        public int No
        {
            get { return (int)GetValue(NoProperty); }
            set { SetValue(NoProperty, value); }
        }

        #endregion

        /// <summary>
        /// Null whenever DataContext is not an ImageItem, for example before Reset runs.
        /// </summary>
        public ImageItem ImageItem
        {
            get { return this.DataContext as ImageItem; }
        }

        /// <summary>
        /// Replaced by the list passed to Reset; only its first entry is used when cropping.
        /// </summary>
        List<long> _accountIds = new List<long>();//已选账户

        /// <summary>
        /// Used only to pick the sizes offered in the picker; the crop size itself is looked up
        /// with delivery 0.
        /// </summary>
        int _delivery;//物料投放目标


        /// <summary>
        /// 构造方法
        /// </summary>
        public ImageThree()
        {
            // This constructor does not call Init or Reset, so the control has no click handlers
            // and no data bindings until Reset is called.
            InitializeComponent();
        }


        /// <summary>
        /// 构造方法，初始化图片物料控件
        /// </summary>
        /// <param name="accountIds">已选账户</param>
        /// <param name="imageItem">图片物料实体</param>
        /// <param name="delivery">投放目标</param>
        public ImageThree(List<long> accountIds, ImageItem imageItem,int delivery)
        {
            InitializeComponent();
            _delivery = delivery;
            // Init must run once only, because each call adds the handlers again and a click would
            // then fire them twice.
            Init();
            Reset(accountIds, imageItem);
        }

        /// <summary>
        /// 点击三个图片的处理事件，初始化
        /// </summary>
        private void Init()
        {
            // The three replace buttons and the three add images share one handler, which tells
            // the slots apart by each element's Tag.
            Image_Delete.MouseDown += Delete_MouseDown;
            JwButton_Replace1.Click += Replace_Click;
            JwButton_Replace2.Click += Replace_Click;
            JwButton_Replace3.Click += Replace_Click;
            Image_Add1.MouseDown += Replace_Click;
            Image_Add2.MouseDown += Replace_Click;
            Image_Add3.MouseDown += Replace_Click;
            Image_Look1.MouseDown += Look_MouseDown;
            Image_Look2.MouseDown += Look_MouseDown;
            Image_Look3.MouseDown += Look_MouseDown;
        }

        private void Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (DeleteEvent != null)
            {
                DeleteEvent.Invoke(this);
            }
        }

        /// <summary>
        /// Opens the image with the shell's default viewer, using the local file path stored in the
        /// Image's Tag.
        /// </summary>
        private void Look_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Windows.Controls.Image image = sender as System.Windows.Controls.Image;

                // Does nothing when the Tag is missing or points to a file that no longer exists
                // on disk.
                if (image == null || image.Tag == null || !File.Exists(image.Tag.ToString()))
                {
                    return;
                }

                Process.Start(image.Tag.ToString());
            }
            catch (Exception ex)
            {
                // A failure to start the viewer is logged and not rethrown, so a click never
                // brings the control down.
                LogHelper.Log.Error("看图失败", ex);
            }
        }

        /// <summary>
        /// 替换或添加图片物料的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Replace_Click(object sender, RoutedEventArgs e)
        {
            var item = sender as FrameworkElement;

            if (item == null || item.Tag == null)
            {
                return;
            }

            // The Tag holds the slot number "1", "2" or "3", which the switch at the end of this
            // method uses.
            var number = item.Tag.ToString();
            if (number == null)
            {
                return;
            }
            // When a subscriber exists it takes over the whole replace flow with this control's
            // No, and no picker is opened here.
            if (ReplaceEvent != null)
            {
                ReplaceEvent(this.No);
                return;
            }

            ImageItem imageItem = this.DataContext as ImageItem;

            if (imageItem == null)
            {
                return;
            }
            var module = new ModuleImageSelector();

            module.Width = 727;
            module.Height = 500;

            // The picker is set to single selection with the recommended tab hidden, so datas[0]
            // below is the one chosen image.
            module.SetImageSize(imageItem.Style, -1);
            // The picker's allowed sizes come from the material style and _delivery.
            module.SetAccounts(_accountIds,MaterialStyleHelper.GetMaterialSize(imageItem.Style, _delivery,
                            true, true, true, 0));
            module.ListView_SyncImageList.SelectionMode = SelectionMode.Single;
            module.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;

            var dialogResult = ShellWindow.PopupShowDialog("选择素材", module,Window.GetWindow(this));

            if (!dialogResult)
            {
                return;
            }

            var datas = module.Result.Data;
            if (datas == null || datas.Count <= 0)
            {
                return;
            }

            // Only the first selected account is used, and FirstOrDefault gives 0 when the list is
            // empty. The crop size on the next line is the first size for the style with delivery
            // 0.
            var accountId = _accountIds.FirstOrDefault();
            //裁剪尺寸
            var size = MaterialStyleHelper.GetMaterialSize(imageItem.Style, 0, false, true, true, 0).FirstOrDefault();

            // Written by the progress callback below and then read after LoadTaskAsync returns; it
            // keeps the last crop result.
            var image = default(ImageSelectorItem);
            //开始上传物料
            LoaddingBar.LoadTaskAsync(() =>
            {
                // Only images larger than the crop size in width or in height are queued. For
                // example, 1000x400 against 800x600 is queued because its width is too large.
                return new List<SelectedIndex<ImageSelectorItem>>()
                         {
                             new SelectedIndex<ImageSelectorItem>(9, accountId,
                                 datas.FindAll(a=>a.Width>size.Width||a.Height>size.Height))
                         };
            }, selectedIndex =>
            {
                return new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent) =>
                    {
                        var count = 0;
                        //只能单选
                        foreach (var key in selectedIndex.keys)
                        {
                            // Each queued image is cropped and downloaded through AddImage, and
                            // the progress bar advances once per image.
                            var result = this.AddImage(accountId, size.Width, size.Height, key);

                            image = result.Data;
                            if (result.State != ResultState.Success)
                            {
                                // The account id and the first failure's code and message are
                                // written to the progress log, and the loop goes on.
                                p.WriteLog(null, accountId.ToString(), null, result.Fails[0].Code.ToString(), result.Fails[0].Message);
                            }

                            p.SetValue(++count);
                        }

                        // The task reports success even when a crop failed; failures show only in
                        // the log.
                        return ProgressState.Success;
                    },
                };
            }, "剪切图片");

            //图片最近记录
            var recentRecordPath = AppConfig.GetRecentRecordPath(SDK.EForderType.Image);
            // ReadAllLines throws if the recent-record file does not exist, so that file must
            // already be present.
            var recentOldStr = new List<string>(File.ReadAllLines(recentRecordPath));
            // No crop result, for example because nothing was queued, so the picked item's fields
            // are copied into a new item.
            if (image == null)
            {
                image = new ImageSelectorItem()
                {
                    ImageName=datas[0].ImageName,
                    AccountId=datas[0].AccountId,
                    Height = datas[0].Height,
                    ImageUrl = datas[0].ImageUrl,
                    Image = datas[0].Image,
                    ImageId = datas[0].ImageId,
                    IsAdd = datas[0].IsAdd,
                    Md5 = datas[0].Md5,
                    Plat = datas[0].Plat,
                    SourceType = datas[0].SourceType,
                    Width = datas[0].Width
                };

                //如果图片像素不符合尺寸，执行剪裁图片
                if (image.Width > size.Width && image.Height > size.Height)
                {
                    // This branch needs both sides to be larger than the crop size: 1000x400
                    // against 800x600 is not cropped here and is used as picked.
                    var imageReult = this.AddImage(accountId, size.Width, size.Height, image);

                    image = imageReult.Data;

                    if (imageReult.State != ResultState.Success)
                    {
                        // This failure is logged through a new Progress object that has no link to
                        // the loading bar.
                        var progress = new Prilarix.Common.Progress();
                                progress.WriteLog(null, accountId.ToString(), null, imageReult.Fails[0].Code.ToString(), imageReult.Fails[0].Message);
                    }
                }
            }

            // The local path is appended with no check for duplicates, so picking the same image
            // again adds another line.
            if (image != null)
            {
                recentOldStr.Add(image.Image);
            }


            File.WriteAllLines(recentRecordPath, recentOldStr);
            // A Tag other than "1", "2" or "3" changes no slot, although the recent-record file
            // has already been rewritten.
            switch (number)
            {
                case "1":
                    imageItem.Image1 = image?.Image;
                    imageItem.Image1Name = image?.ImageName;
                    break;
                case "2":
                    imageItem.Image2 = image?.Image;
                    imageItem.Image2Name = image?.ImageName;
                    break;
                case "3":
                    imageItem.Image3 = image?.Image;
                    imageItem.Image3Name = image?.ImageName;
                    break;
            }
        }

        /// <summary>
        /// 剪裁图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        private Result<ImageSelectorItem> AddImage(long accountId, int width, int height, ImageSelectorItem image)
        {
            // Crops the image on the server to width by height, downloads the cropped copy into
            // the local material folder, and returns it as a new selector item.
            ImageSelectorItem info = null;
            string imagePath = null;
            // A fresh GUID is both the server description and the local file name, so repeated
            // crops of one image do not overwrite each other.
            string newDesc = MyGuid.NewGuid();
            // The extension is the text after the last dot of the URL. For example, ".../a.b.jpg"
            // gives "jpg", and the file is saved as the GUID plus ".jpg".
            string[] arr = image.ImageUrl.Split('.');

            //尺寸不符合需要先上传剪裁图片
            var result = QuaveNor.Baidu.Feed.Image.Add(accountId, new QuaveNor.Baidu.Feed.Model.ImageCropEdit()
            {
                SrcUrl = image.ImageUrl,
                Width = width,
                Height = height,
                Desc = newDesc
            });

            // A null Fails list is taken as success of the crop call; otherwise its first failure
            // is returned unchanged.
            if (result.Fails == null)
            {
                imagePath = System.IO.Path.Combine(QuaveNor.Config.GetDownMaterialFilePath("image"), newDesc + "." + arr[arr.Length - 1]);
                var stateResult = QuaveNor.MyRequest.GetDown(new Prilarix.Common.Progress("获取图片" + result.Data.Url, null), result.Data.Url, Encoding.UTF8, imagePath);

                // An existing file is accepted even if the download did not report success, so a
                // copy already on disk is reused.
                if (stateResult == ProgressState.Success || File.Exists(imagePath))
                {
                    // The item keeps the server's cropped size and URL, the local path, source
                    // type 3 and the MD5 of the downloaded file.
                    info = new ImageSelectorItem()
                    {
                        Height = result.Data.Height,
                        Width = result.Data.Width,
                        Image = imagePath,
                        ImageName = result.Data.ImageName + "." + arr[arr.Length - 1],
                        ImageUrl = result.Data.Url,
                        SourceType = 3,
                        Md5 = MyMD5.GetFileMD5(imagePath),
                    };

                    return new Result<ImageSelectorItem>() { State = ResultState.Success, Data = info };
                }
                else
                {
                    // Error -19 means the crop worked on the server but no local copy could be
                    // obtained.
                    return new Result<ImageSelectorItem>().Fail(new ResultFail(-19, "本地图片剪裁后无缓存，请重新下载后剪裁"));
                }
            }
            else
            {
                return new Result<ImageSelectorItem>().Fail(new ResultFail((int)result.Fails[0].Code, result.Fails[0].Message));
            }
        }


        #region 公共
        /// <summary>
        /// Reset can be called again to show another material; each call sets the DataContext and
        /// binds again.
        /// </summary>
        public void Reset(List<long> accountIds, ImageItem material)
        {
            _accountIds = accountIds;
            this.DataContext = material;
            //添加绑定，当原始图片点击删除事件后，原始图片列表更改该物料为空
            this.SetBinding(ImageThree.NoProperty, "No");
            // These one-way sources take the ImageItem's Image1–Image3 paths, so clearing a path
            // on the item empties the matching slot.
            this.SetBinding(ImageThree.ImageSource1Property, "Image1");
            this.SetBinding(ImageThree.ImageSource2Property, "Image2");
            this.SetBinding(ImageThree.ImageSource3Property, "Image3");
            // One converter is shared by the three buttons. It shows the upload text for an empty
            // path and the replace text otherwise.
            var converter = new StringToImageReplaceText("上传图片", "更换图片");
            // The button content is bound through the element named ImageThree_Default rather than
            // through DataContext, so it follows ImageSource1 and not the item.
            this.JwButton_Replace1.SetBinding(ContentProperty, new Binding { ElementName = "ImageThree_Default", Path = new PropertyPath("ImageSource1"), Converter = converter });
            this.JwButton_Replace2.SetBinding(ContentProperty, new Binding { ElementName = "ImageThree_Default", Path = new PropertyPath("ImageSource2"), Converter = converter });
            this.JwButton_Replace3.SetBinding(ContentProperty, new Binding { ElementName = "ImageThree_Default", Path = new PropertyPath("ImageSource3"), Converter = converter });

        }
        #endregion
    }
}
