/*
 * A WPF user control that shows one video material and its cover and lets the user preview,
 * replace or delete them. Reset binds the control to an ImageItem, keeps the account ids and puts
 * the item's VideoUri in the preview image's Tag. The two replace buttons raise ReplaceEvent with
 * No when a handler is attached. Otherwise they open a selector dialog and write the chosen video
 * or image back onto the bound ImageItem. Preview opens the Tag directly when it names an existing
 * local file. Otherwise it resolves a playable URL through the TouTiao file service before
 * launching it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Modules;
using static Prilarix.TouTiao.Client.Controls.Modules.ModuleIdeaContentNew;
using Prilarix.TouTiao.Client.Converter;
using File = QuaveNor.Toutiao.Material;
using EPlatform = QuaveNor.EPlatform;
using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;
using FileVideoGet = QuaveNor.Toutiao.Model.FileVideoGet;
using FileVideoGetFilter = QuaveNor.Toutiao.Api.ToolsService.FileVideoGetFilter;
using StringToImageReplaceText = Prilarix.KuaiShou.Client.Converter.StringToImageReplaceText;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ImageVideoNew.xaml 的交互逻辑
    /// </summary>
    public partial class ImageVideoNew : System.Windows.Controls.UserControl, IImageControl
    {
        /// <summary>
        /// Account ids passed to the video and image selector dialogs. Reset replaces the list.
        /// </summary>
        private List<long> _accountIds = new List<Int64>();
        /// <summary>
        /// The item whose VideoUri and videoid the preview handler reads. The parameterless
        /// constructor leaves it as an empty ImageItem until Reset is called.
        /// </summary>
        private ImageItem _material = new ImageItem();

        /// <summary>
        /// Raised with this control when the delete image is clicked. Removal is left to the
        /// handler.
        /// </summary>
        public event Action<IImageControl> DeleteEvent;
        /// <summary>
        /// When any handler is attached, both replace buttons only raise this event with No and
        /// skip their own dialogs.
        /// </summary>
        public event Action<int> ReplaceEvent;

        /// <summary>
        /// Reset binds ImageSource1 to the item's Image2.
        /// </summary>
        public static readonly DependencyProperty ImageSource1Property =
            DependencyProperty.Register("ImageSource1", typeof(String), typeof(ImageVideoNew), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ImageSource2Property =
            DependencyProperty.Register("ImageSource2", typeof(String), typeof(ImageVideoNew), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to 1 and is bound to the item's No in Reset. It is the value passed to
        /// ReplaceEvent.
        /// </summary>
        public static readonly DependencyProperty NoProperty =
            DependencyProperty.Register("No", typeof(int), typeof(ImageVideoNew), new PropertyMetadata(1));
        public static readonly DependencyProperty IsMultipleProperty =
            DependencyProperty.Register("IsMultiple", typeof(bool), typeof(ImageVideoNew), new PropertyMetadata(false));

        public string ImageSource1
        {
            get { return (String)GetValue(ImageSource1Property); }
            set { SetValue(ImageSource1Property, value); }
        }
        public string ImageSource2
        {
            get { return (String)GetValue(ImageSource2Property); }
            set { SetValue(ImageSource2Property, value); }
        }

        public int No
        {
            get { return (int)GetValue(NoProperty); }
            set { SetValue(NoProperty, value); }
        }
        public bool IsMultiple
        {
            get { return (bool)GetValue(IsMultipleProperty); }
            set { SetValue(IsMultipleProperty, value); }
        }
        /// <summary>
        /// Returns null when DataContext is not an ImageItem, for example before Reset has run.
        /// </summary>
        public ImageItem ImageItem
        {
            get { return this.DataContext as ImageItem; }
        }

        /// <summary>
        /// InitControl runs before Reset so the handlers are attached before any data is bound.
        /// </summary>
        public ImageVideoNew(List<long> accountIds, ImageItem imageItem)
        {
            InitializeComponent();

            InitControl();

            _material = imageItem;

            Reset(accountIds, imageItem);
        }

        /// <summary>
        /// DataContext stays unset here, so the replace handlers return early until Reset provides
        /// an ImageItem.
        /// </summary>
        public ImageVideoNew()
        {
            InitializeComponent();

            InitControl();
        }



        private void InitControl()
        {
            Image_Delete.MouseDown += Image_Delete_MouseDown;
            JwButton_Replace1.Click += JwButton_Replace1_Click;
            JwButton_Replace2.Click += JwButton_Replace2_Click;
            Image_Look1.MouseDown += Image_Look1_MouseDown;
        }

        private void Image_Look1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only a Tag whose text is the path of an existing file is opened directly.
                // Everything else is treated as a remote video that may need resolving.
                if ((sender as System.Windows.Controls.Image) == null ||
                    (sender as System.Windows.Controls.Image).Tag == null ||
                    !System.IO.File.Exists((sender as System.Windows.Controls.Image).Tag.ToString()))
                {
                    var image = sender as System.Windows.Controls.Image;
                    if (image != null)
                    {
                        var u = image.Tag as MyUriEx;
                        // Without an account id no service lookup can be authorised, so the
                        // material's stored VideoUri is opened as it is.
                        if (u != null && !u.AccountId.HasValue)
                        {
                            Process.Start(this._material.VideoUri.Uri);
                            return;
                        }

                        // Looks up MD5 details for the video URL using read authorisation for the
                        // account. The Id of the first match is then used to fetch a current
                        // playable URL.
                        var list = File.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(EPlatform.TouTiao, u.AccountId.Value, DataOperation.Read, 0),
                            BrilaViaKeyType.VideoUrl, u.Uri);

                        if (list != null && list.Count > 0)
                        {
                            var r = File.ListVideo(u.AccountId.Value, new FileVideoGet()
                            {
                                AccountId = u.AccountId.Value,
                                Filtering = new FileVideoGetFilter()
                                {
                                    video_ids = new[] { list[0].Id }.ToList()
                                }
                            });

                            if (r != null
                                && r.Status == EStatus.Ok
                                && r.Datas.Length > 0)
                            {
                                // Stores the fresh URL on the same MyUriEx object held in the Tag,
                                // so that object carries the latest address.
                                u.Uri = r.Datas[0].VideoUrl;
                                Process.Start(r.Datas[0].VideoUrl);
                            }
                        }
                        else if (!String.IsNullOrEmpty(this._material.videoid))
                        {
                            // Fallback when the MD5 lookup returns nothing: the video is fetched
                            // by the videoid saved on the material when a video was last chosen.
                            var r = File.ListVideo(u.AccountId.Value, new FileVideoGet()
                            {
                                AccountId = u.AccountId.Value,
                                Filtering = new FileVideoGetFilter()
                                {
                                    video_ids = new[] { _material.videoid }.ToList()
                                }
                            });

                            if (r != null
                                && r.Status == EStatus.Ok
                                && r.Datas.Length > 0)
                            {
                                u.Uri = r.Datas[0].VideoUrl;
                                Process.Start(r.Datas[0].VideoUrl);
                            }
                        }
                    }
                    return;
                }

                Process.Start((sender as System.Windows.Controls.Image).Tag.ToString());
            }
            catch (Exception ex)
            {
                // Service or launch failures are only logged, so a failed preview leaves the
                // control unchanged.
                Log.Error("点击视频预览", ex);
            }
        }

        private void JwButton_Replace1_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag selects the slot. Only "0" writes the selection back, so any other
            // value opens the dialog without changing anything.
            var b = sender as Control.JwButton;
            if (b == null || b.Tag == null)
            {
                return;
            }
            var tag = b.Tag.ToString();
            if (null == tag)
            {
                return;
            }
            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(this.No);
                return;
            }

            var material = this.DataContext as ImageItem;
            if (material == null)
            {
                return;
            }
            var module = new ModuleVideoSelector();
            // A true flag is passed for Text2 style materials and false for every other style.
            module.SetAccounts(_accountIds, material._style == EMaterialType1.Text2, null);
            module.ListView_VideoList.SelectionMode = SelectionMode.Single;
            // Returns false when the dialog is closed without confirming. In that case the
            // material stays unchanged.
            var r = ShellWindow.PopupShowDialog("替换视频", module, Window.GetWindow(this));
            if (!r)
            {
                return;
            }
            var images = module.Result.Data;

            if (images == null || images.Count <= 0)
            {
                return;
            }
            // The chosen video's Image and VideoUri fill slot 1. The Tag is updated so preview
            // opens the new video. Its thumbnail goes into Image2, which is bound to ImageSource1,
            // so the shown cover follows the new video. videoid is kept for the preview fallback
            // lookup.
            if (tag == "0")
            {
                material.Image1 = images[0].Image;
                material.image1Name = images[0].VideoName;
                material.VideoUri = images[0].VideoUri;

                this.Image_Look1.Tag = images[0].VideoUri;

                material.Image2 = images[0].ThumbnailImagePath;
                material.image2Name = images[0].VideoName;
                material.videoid = images[0].Id;
            }
        }

        private void JwButton_Replace2_Click(object sender, RoutedEventArgs e)
        {
            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(this.No);
                return;
            }

            var material = this.DataContext as ImageItem;
            if (material == null)
            {
                return;
            }

            var module = new ModuleImageSelector();
            // The accepted image size depends on style: Text2 asks for 640x360 landscape, every
            // other style asks for 720x1280 portrait.
            module.SetAccounts(_accountIds, new List<Size>()
            {
                material._style == EMaterialType1.Text2 ? new Size(640,360) : new Size(720,1280)
            });
            module.ListView_ImageList.SelectionMode = SelectionMode.Single;
            var r = ShellWindow.PopupShowDialog("替换图片", module, Window.GetWindow(this));
            if (!r)
            {
                return;
            }
            var images = module.Result.Data;
            if (images == null || images.Count <= 0)
            {
                return;
            }
            // Only the cover changes. Image2 updates ImageSource1 and the second button's label
            // through their bindings. image1id records the chosen image's Id.
            material.image1id = images[0].Id;
            material.Image2 = images[0].Image;
            material.image2Name = images[0].ImageName;
        }

        private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DeleteEvent?.Invoke(this);
        }
        /// <summary>
        /// Runs the same logic as the second replace button, including deferring to ReplaceEvent.
        /// </summary>
        private void Image_Replace_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_Replace2_Click(sender, e);
        }

        #region 动态资源

        /// <summary>
        /// Rebinds the control to a new material. It can be called again to reuse the control for
        /// another item.
        /// </summary>
        public void Reset(List<Int64> accountIds, ImageItem material)
        {
            _accountIds = accountIds;
            _material = material;
            // Seeds the preview target so clicking preview works before any replacement has been
            // made.
            Image_Look1.Tag = material.VideoUri;
            // The path-only bindings below resolve against this DataContext, so No and
            // ImageSource1 track the given material.
            this.DataContext = material;
            this.SetBinding(NoProperty, "No");
            this.SetBinding(ImageSource1Property, "Image2");
            // The button labels read Image1 and Image2 from the element named ImageVideo_Default.
            // The converter receives the two captions to choose between.
            JwButton_Replace1.SetBinding(ContentProperty, new Binding()
            {
                ElementName = "ImageVideo_Default",
                Path = new PropertyPath("Image1"),
                Converter = new StringToImageReplaceText("视频封面", "替换封面")
            });
            JwButton_Replace2.SetBinding(ContentProperty, new Binding()
            {
                ElementName = "ImageVideo_Default",
                Path = new PropertyPath("Image2"),
                Converter = new StringToImageReplaceText("上传图片", "替换图片")
            });
        }
        #endregion
    }
}
