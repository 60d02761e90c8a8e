/*
 * Edits one video creative item: a video thumbnail (Image1) and a cover image (Image2) taken from
 * a ModuleIdeaContentNew.ImageItem. Reset stores the account ids and the item, makes the item the
 * DataContext, and binds the dependency properties and the replace-button captions to it. A click
 * on a replace button either hands the item's No to a ReplaceEvent subscriber or opens a video or
 * image selector dialog and writes the first pick back into the item. A click on a preview image
 * opens the video through the shell; when the tag carries an account id, the playable URL is first
 * looked up through QuaveNor.Toutiao.Material.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Prilarix.TouTiao.Client.Controls.Models;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.Control;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ImageVideo.xaml 的交互逻辑
    /// </summary>
    public partial class ImageVideo : UserControl, IImageControl
    {
        #region 事件定义
        /// <summary>
        /// Raised with this control when the delete image is pressed, so the owner can remove it
        /// from its list.
        /// </summary>
        public event Action<IImageControl> DeleteEvent;
        /// <summary>
        /// When anything subscribes, both replace buttons skip their built-in dialogs and only
        /// report No.
        /// </summary>
        public event Action<int> ReplaceEvent;
        #endregion
        #region 属性
        public static readonly DependencyProperty ImageSource1Property =
            DependencyProperty.Register("ImageSource1", typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ImageSource2Property =
            DependencyProperty.Register("ImageSource2", typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));
        /// <summary>
        /// Defaults to 1 until Reset binds it to the item's No; this is the value passed to
        /// ReplaceEvent.
        /// </summary>
        public static readonly DependencyProperty NoProperty =
            DependencyProperty.Register("No", typeof(int), typeof(ImageVideo), new PropertyMetadata(1));

        public static readonly DependencyProperty IsMultipleProperty =
            DependencyProperty.Register("IsMultiple", typeof(bool), typeof(ImageVideo), new PropertyMetadata(false));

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
        /// Null until Reset or an outside caller sets the DataContext to an ImageItem.
        /// </summary>
        public ModuleIdeaContentNew.ImageItem ImageItem { get { return DataContext as ModuleIdeaContentNew.ImageItem; } }

        #endregion

        #region 变量类

        /// <summary>
        /// Replaced by Reset; with the parameterless constructor it stays empty, so the selector
        /// dialogs get no accounts until Reset runs.
        /// </summary>
        private List<long> _accountIds = new List<long>();
        /// <summary>
        /// Look_Click reads VideoUri from this field rather than from the DataContext.
        /// </summary>
        private ModuleIdeaContentNew.ImageItem _imageItem = new ModuleIdeaContentNew.ImageItem();


        #endregion

        #region 构造函数
        /// <summary>
        /// Init runs before Reset so the handlers are wired even if binding throws; Reset assigns
        /// _imageItem again.
        /// </summary>
        public ImageVideo(List<long> accountIds, ModuleIdeaContentNew.ImageItem imageItem)
        {
            InitializeComponent();
            Init();
            _imageItem = imageItem;
            Reset(accountIds, imageItem);
        }

        public ImageVideo()
        {
            InitializeComponent();
            Init();
           
        }
        #endregion
        #region 私有事件方式
        /// <summary>
        /// Subscribes each button and image once; both preview images share Look_Click and tell
        /// themselves apart by their Tag.
        /// </summary>
        private void Init()
        {
            Image_Add.MouseDown += Add_Click;
            Image_Delete.MouseDown += Delete_Click;
            JwButton_Replace1.Click += Replace_Click;
            JwButton_Replace2.Click += Replace_Click2;

            Image_Look1.MouseDown += Look_Click;
            Image_Look2.MouseDown += Look_Click;
        }

        private void Look_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Image img = sender as Image;
                
                // The fast path is a tag whose string form names an existing local file; anything
                // else falls through to URI handling.
                if (null == img || img.Tag == null || !System.IO.File.Exists(img.Tag.ToString()))
                {
                    Image img2 = sender as Image;
                    if (img2 == null) return;
                    // A MyUriEx without an account id is opened from the stored item's VideoUri,
                    // not from the tag itself.
                    if (img2.Tag is MyUriEx uriex && !uriex.AccountId.HasValue)
                    {
                        System.Diagnostics.Process.Start(_imageItem.VideoUri.Uri);
                        return;
                    }

                    // With an account id, the tag's Uri is treated as an md5 and resolved to a
                    // video id; only the first match is used.
                    List<QuaveNor.Toutiao.Model.VideoFileInfo> fileinfos =QuaveNor.Toutiao.Material.GetVideoMd5Detail(SDK.Auth.GetAuth(Prilarix.Common.EPlatform.toutiao,(img2.Tag as MyUriEx).AccountId.Value),BrilaViaKeyType.md5,new object[] { (img2.Tag as MyUriEx).Uri});
                        if (fileinfos!=null&&fileinfos.Count>0)
                        {
                            var accountid = (img2.Tag as MyUriEx).AccountId.Value;
                            var info = QuaveNor.Toutiao.Material.ListVideo(accountid, new QuaveNor.Toutiao.Model.FileVideoGet()
                            {
                                AccountId = (img2.Tag as MyUriEx).AccountId.Value,
                                Filtering = new QuaveNor.Toutiao.Api.ToolsService.FileVideoGetFilter()
                                {
                                    video_ids=new string[] { fileinfos[0].Id}.ToList()
                                }
                            });

                            // On success, the fetched VideoUrl is written back into the tag, so
                            // later clicks reuse it as the tag's Uri.
                            if (info != null && info.Status == EStatus.Success && info.Datas.Length > 0)
                            {
                                (img2.Tag as MyUriEx).Uri= info.Datas[0].VideoUrl;
                                System.Diagnostics.Process.Start(info.Datas[0].VideoUrl);
                            }

                        }
                        
                        return;
                }
                System.Diagnostics.Process.Start(img.Tag.ToString());
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or from Process.Start is logged and not rethrown.
                ShellWindow.Logger.Error("[ImageVideo] 查看视频", ex);
            }
        }

        /// <summary>
        /// 替换视频
        /// </summary>
        private void Replace_Click(object sender, RoutedEventArgs e)
        {
            JwButton btn = sender as JwButton;
            // The button Tag selects which slot to replace; a button without a Tag does nothing.
            if(btn == null || btn.Tag == null) return;

            //执行回调
            if (this.ReplaceEvent != null)
            {
                ReplaceEvent(No);
                return;
            }

            
                // Uses the live DataContext, so changes reach the bound item and, through the
                // bindings, the displayed images.
                var item = this.DataContext as ModuleIdeaContentNew.ImageItem;
                if (item == null) return;

                ModuleVideoSelector ctrl = new ModuleVideoSelector() { Width = 600, Height = 500 };
                // The second argument tells the selector whether the item's style is meldafenvideo.
                ctrl.SetAccounts(_accountIds, item._style==QuaveNor.Toutiao.EMaterialType1.meldafenvideo);
                // Several videos can be picked, but only datas[0] is applied below.
                ctrl.ListView_VideoList.SelectionMode = SelectionMode.Multiple;
                var f = ShellWindow.PopupShowDialog("选择视频", ctrl, Window.GetWindow(this));
                if (!f) return;

                // A cancelled dialog or an empty selection leaves the item unchanged.
                var datas = ctrl.Result.Data;
                if (datas == null || datas.Count <= 0) return;

                // Only the button tagged "1" updates the item; any other tag opens the dialog but
                // writes nothing.
                if (btn.Tag.ToString() == "1")
                {
                    item.Image1 = datas[0].Image;
                    item.image1Name = datas[0].VideoName;
                    item.VideoUri = (MyUriEx)datas[0].VideoFullFile;
                    // The video's thumbnail becomes the cover only when no cover exists yet, so a
                    // chosen cover is never overwritten here.
                    if (string.IsNullOrEmpty(item.Image2))
                    {
                        item.Image2 = datas[0].ThumbnailImagePath;
                        item.image2Name = datas[0].VideoName;
                    }
                }
        
        }
        /// <summary>
        /// 替换图片2
        /// </summary>
        private void Replace_Click2(object sender, RoutedEventArgs e)
        {
            //执行回调
            if (this.ReplaceEvent != null)
            {
                ReplaceEvent(No);
                return;
            }

      
             // Same rule as the video path: without an ImageItem DataContext there is nothing to
             // update.
             var item = this.DataContext as ModuleIdeaContentNew.ImageItem;
            if (item == null) return;

            ModuleImageSelector ctrl = new ModuleImageSelector() { Width = 600, Height = 500 };
            // Images are filtered to a single size: 640x360 for the meldafenvideo style and 720x1280
            // otherwise.
            ctrl.SetAccounts(_accountIds, new List<Size>() { item._style == QuaveNor.Toutiao.EMaterialType1.meldafenvideo?new Size(640, 360):new Size(720,1280) });
            // Single selection, since one cover is needed; the size list restricts the choices to
            // one resolution.
            ctrl.ListView_ImageList.SelectionMode = SelectionMode.Single;
            var f = ShellWindow.PopupShowDialog("选择图片", ctrl, Window.GetWindow(this));
                if (!f) return;

                var datas = ctrl.Result.Data;
                if (datas == null || datas.Count <= 0) return;

                // Only the cover and its name change; the video fields are left as they are.
                item.Image2 = datas[0].Image;
                item.image2Name= datas[0].ImageName;
                
        }

        private void Delete_Click(object sender, MouseButtonEventArgs e)
        {
            this.DeleteEvent?.Invoke(this);
        }

        private void Add_Click(object sender, MouseButtonEventArgs e)
        {
            // The add image reuses the cover flow; Replace_Click2 never reads the sender, so the
            // mouse event passes through.
            Replace_Click2(sender, e);
        }

        /// <summary>
        /// Must run before the replace buttons can work, since it provides the DataContext and the
        /// accounts the dialogs use.
        /// </summary>
        public void Reset(List<long> accountIds, ModuleIdeaContentNew.ImageItem material)
        {
            _accountIds = accountIds;
            _imageItem = material;
            // Only the first preview gets a tag here; Look_Click decides how to open the video
            // from it.
            Image_Look1.Tag = material.VideoUri;
            this.DataContext = material;
            // Bindings are set after the DataContext, so each path resolves against the new item.
            this.SetBinding(NoProperty, "No");
            this.SetBinding(ImageSource1Property, "Image1");
            SetBinding(ImageSource2Property, "Image2");
            // The button caption comes from ImageSource1 through the converter, which is given a
            // replace label and an upload label; the second button does the same for ImageSource2.
            this.JwButton_Replace1.SetBinding(ContentProperty,
                new Binding()
                {
                    ElementName = "ImageVideo_Default",
                    Path = new System.Windows.PropertyPath("ImageSource1"),
                    Converter = new Prilarix.KuaiShou.Client.Converter.StringToImageReplaceText("更换视频","上传视频")
                } );
            this.JwButton_Replace2.SetBinding(ContentProperty,
                new Binding()
                {
                    ElementName = "ImageVideo_Default",
                    Path = new System.Windows.PropertyPath("ImageSource2"),
                    Converter = new Prilarix.KuaiShou.Client.Converter.StringToImageReplaceText("更换封面", "上传封面")
                });
        }
        #endregion
    }
}
