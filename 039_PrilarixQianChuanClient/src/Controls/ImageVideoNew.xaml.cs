/*
 * A WPF control shows one video material item, a video plus a cover image, bound to a
 * Modules.ImageItem, and lets the user delete it, preview the video, or pick a replacement video
 * or cover from library dialogs. Init hooks the delete, preview and replace handlers, and Reset
 * makes the item the DataContext and binds No, ImageSource1 and the two button captions. When
 * ReplaceEvent has any subscriber, both replace buttons pass the item's No to it instead of
 * opening a selector. Preview opens a local file directly, or resolves a playable URL through the
 * Qianchuan file API and writes it back onto the MyUriEx tag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Converter;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using VideoFileInfo = QuaveNor.Toutiao.Model.VideoFileInfo;
using BrilaViaKeyType = QuaveNor.Toutiao.BrilaViaKeyType;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.QianChuan.Client.Controls
{
    public partial class ImageVideoNew : IImageControl
    {
        #region Interface implementation
        
        /// <summary>
        /// Raised with this control itself when the delete image is clicked, so the owner can
        /// remove it.
        /// </summary>
        public event Action<IImageControl> DeleteEvent;
        /// <summary>
        /// Carries the item's No; any subscriber makes both replace buttons skip their built-in
        /// selector dialogs.
        /// </summary>
        public event Action<int> ReplaceEvent;
    
        #endregion

        #region Private fields
        

        /// <summary>
        /// Account ids handed to the video and image selectors; replaced wholesale by Reset.
        /// </summary>
        private List<long> _accountIds = new List<long>();
        /// <summary>
        /// Item whose VideoUri is used for preview when the tag carries no account id.
        /// </summary>
        private Modules.ImageItem _imageItem = new Modules.ImageItem();
        
        #endregion



        #region Public methods

        /// <summary>
        /// Init runs before Reset so the handlers are attached before the item and bindings are
        /// applied.
        /// </summary>
        public ImageVideoNew(List<long> accountIds,Modules.ImageItem imageItem)
        {
            InitializeComponent();
            Init();
            _imageItem = imageItem;
            Reset(accountIds, imageItem);
        }

        /// <summary>
        /// Leaves the control without an item until Reset is called.
        /// </summary>
        public ImageVideoNew()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            Image_Delete.MouseDown += (sender, e) =>
            {
                DeleteEvent?.Invoke(this);
            };

            JwButton_Replace1.Click += JwButton_Tag_Click;
            JwButton_Replace2.Click += JwButton_ReplaceImage_Click;
            
            Image_Look1.MouseDown += (o, args) =>
            {
                try
                { 
                    // A tag that names an existing file on disk is opened with the shell's default
                    // application.
                    if (o is Image image && image.Tag != null && System.IO.File.Exists(image.Tag.ToString()))
                    {
                        System.Diagnostics.Process.Start(image.Tag.ToString());
                    }
                    else if (o is Image im)
                    {
                        if (im.Tag is MyUriEx myUri)
                        {
                            // Without an account id no API auth can be built, so the item's stored
                            // URI is opened as is.
                            if (!myUri.AccountId.HasValue)
                            {
                                
                                System.Diagnostics.Process.Start(_imageItem.VideoUri.Uri);
                                
                                return;
                                
                            }
                            // Looks up file records by the video URL under the account's auth; the
                            // first record's Id is then used to list the video and obtain a
                            // current URL.
                            List<VideoFileInfo> files  = QuaveNor.Feed.Qianchuan.File.GetVideoMd5Detail(Auth.GetAuth(EPlatform.千川, myUri.AccountId.Value),BrilaViaKeyType.VideoUrl,myUri.Uri);
                            if (files != null && files.Count > 0)
                            {
                                var videos = QuaveNor.Feed.Qianchuan.File.ListVideo(myUri.AccountId.Value, new FileVideoGet
                                {
                                    AccountId = myUri.AccountId.Value,
                                    Filtering = new FileVideoGetFilter
                                    {
                                        video_ids = new string[] { files[0].Id }
                                    }
                                });
                                if (videos != null && videos.Status == EStatus.Success && videos.Datas.Length > 0)
                                {
                                    // Writes the resolved URL back onto the tag object, so later
                                    // lookups start from it.
                                    myUri.Uri = videos.Datas[0].VideoUrl;
                                    System.Diagnostics.Process.Start(videos.Datas[0].VideoUrl);
                                }
                                else
                                {
                                    return;
                                }
                            }else if (!string.IsNullOrEmpty(_imageItem.videoid))
                            {
                                // If the URL lookup returns nothing, the item's stored videoid is
                                // used to list the video instead.
                                var videos = QuaveNor.Feed.Qianchuan.File.ListVideo(myUri.AccountId.Value, new FileVideoGet
                                {
                                    AccountId = myUri.AccountId.Value,
                                    Filtering = new FileVideoGetFilter
                                    {
                                        video_ids = new string[] { _imageItem.videoid }
                                    }
                                });
                                if (videos != null && videos.Status == EStatus.Success && videos.Datas.Length > 0)
                                {
                                    myUri.Uri = videos.Datas[0].VideoUrl;
                                    System.Diagnostics.Process.Start(videos.Datas[0].VideoUrl);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors from the file check, API calls or process start are logged and
                    // swallowed so a click cannot crash the UI.
                    App._mainLog.Error("播放素材视频", e);
                }
            };
        }

        /// <summary>
        /// Replace-video handler; a sender that is not a JwButton, or has a null Tag, is ignored.
        /// </summary>
        private void JwButton_Tag_Click(object sender, RoutedEventArgs e)
        {
            JwButton button = sender as JwButton;
            if (button == null || button.Tag == null)
            {
                return;
            }

            string   buttonTag = button.Tag.ToString();
            
            if (this.ReplaceEvent != null)
            {

                this.ReplaceEvent?.Invoke(this.No);
                return;
            }

            // Works on the DataContext item, so nothing happens before Reset has set it.
            Modules.ImageItem imageItem = this.DataContext as Modules.ImageItem;
            if (imageItem == null)
                return;

            ModuleVideoSelector mis = new ModuleVideoSelector();
            // Passes whether the item is 横版 (landscape) so the selector can match the video
            // orientation.
            mis.SetAccounts(this._accountIds, imageItem._style == EMaterialType1.横版, null);

            mis.ListView_VideoList.SelectionMode = SelectionMode.Single;

            // A cancelled dialog leaves the item unchanged.
            if (!ShellWindow.PopupShowDialog("视频库", mis, Window.GetWindow(this)))
                return;

            var result = mis.Result.Data;
            if (result == null || result.Count <= 0)
                return;

            // Only a button tagged "1" applies the choice; with any other tag the selection is
            // discarded. The video's image, name, URI, thumbnail and id are all copied, and
            // Image_Look1.Tag is updated so preview plays the new video.
            if (buttonTag == "1")
            {
                imageItem.Image1  = result[0].Image;
                imageItem.image1Name = result[0].VideoName;
                imageItem.VideoUri = result[0].VideoUri;
                Image_Look1.Tag = result[0].VideoUri;
                imageItem.Image2 = result[0].ThumbnailImagePath;
                imageItem.image2Name =  result[0].VideoName;
                imageItem.videoid = result[0].Id;
            }

        }

        /// <summary>
        /// Replace-cover handler; follows the same ReplaceEvent shortcut and DataContext rules as
        /// the video handler.
        /// </summary>
        private void JwButton_ReplaceImage_Click(object sender, RoutedEventArgs e)
        {
            if (this.ReplaceEvent != null)
            {
                this.ReplaceEvent?.Invoke(this.No);
                return;
            }

            Modules.ImageItem imageItem = this.DataContext as Modules.ImageItem;
            if (imageItem == null)
                return;

            ModuleImageSelector mis = new ModuleImageSelector();
            // Requests 640x360 images for 横版 items and 720x1280 otherwise.
            mis.SetAccounts(this._accountIds, new List<Size>
            {
                imageItem._style == EMaterialType1.横版 ? new Size(640, 360) : new Size(720, 1280)
            });

            mis.ListView_ImageList.SelectionMode = SelectionMode.Single;

            if (!ShellWindow.PopupShowDialog("图片库", mis, Window.GetWindow(this)))
                return;

            var result = mis.Result.Data;
            if (result == null || result.Count <= 0)
                return;

            // Only the cover fields (image1id, Image2, image2Name) change; the video fields are
            // left as they were.
            imageItem.image1id = result[0].Id;
            imageItem.Image2 = result[0].Image;
            imageItem.image2Name = result[0].ImageName;
        }


        /// <summary>
        /// Can be called again to rebind the control to another item and account list.
        /// </summary>
        public void Reset(List<long> accountIds, Modules.ImageItem material)
        {
            this._accountIds = accountIds;
            _imageItem = material;
            // The preview tag is set from the item's VideoUri; if it is a MyUriEx, the preview
            // handler resolves it through the API.
            Image_Look1.Tag = material.VideoUri;

            this.DataContext = material;
            // These bindings take no source, so they resolve against the DataContext set just
            // above.
            this.SetBinding(NoProperty, "No");
            this.SetBinding(ImageSource1Property, "Image1");

            // The captions are bound through the element named ImageVideo_Default, and the
            // converter picks "修改" or "替换" from the image source value.
            JwButton_Replace1.SetBinding(ContentProperty, new Binding
            {
                ElementName = "ImageVideo_Default",
                Path = new PropertyPath("ImageSource1"),
                Converter = new StringToImageReplaceText("修改", "替换")
            });

            JwButton_Replace2.SetBinding(ContentProperty, new Binding
            {
                ElementName = "ImageVideo_Default",
                Path = new PropertyPath("ImageSource2"),
                Converter = new StringToImageReplaceText("修改", "替换")
            });
        }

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
        /// Both image sources default to an empty string.
        /// </summary>
        public static readonly DependencyProperty ImageSource1Property =
            DependencyProperty.Register(nameof(ImageSource1), typeof(String), typeof(ImageVideoNew), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ImageSource2Property =
            DependencyProperty.Register(nameof(ImageSource2), typeof(String), typeof(ImageVideoNew), new PropertyMetadata(string.Empty));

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
        /// No defaults to 1 until bound to the item's No.
        /// </summary>
        public static readonly DependencyProperty NoProperty =
            DependencyProperty.Register(nameof(No), typeof(Int32), typeof(ImageVideoNew), new PropertyMetadata(1));

        public static readonly DependencyProperty IsMultipleProperty =
            DependencyProperty.Register(nameof(IsMultiple), typeof(Boolean), typeof(ImageVideoNew), new PropertyMetadata(false));
        #endregion

        /// <summary>
        /// Clicking the replace image does the same as the cover replace button.
        /// </summary>
        private void Image_Replace_Click(object sender, MouseButtonEventArgs e)
        {
            JwButton_ReplaceImage_Click(sender, e);
        }

        #region Setter / Getter

        /// <summary>
        /// Reads the DataContext, so it returns null until Reset has set an ImageItem.
        /// </summary>
        public Modules.ImageItem ImageItem
        {
            get
            {
                return this.DataContext as Modules.ImageItem;
            }
        }
        
        #endregion
    }
}
