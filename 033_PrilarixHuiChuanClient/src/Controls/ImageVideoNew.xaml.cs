/*
 * A WPF control for one creative slot that pairs a video with its cover image, letting the user
 * replace the video or the cover from a library, preview the video, or remove the slot. The
 * constructor stores the selector settings and calls Reset, which makes the ImageItem the
 * DataContext and binds No and ImageSource1 to it. Each replace click either hands the slot number
 * to a ReplaceEvent subscriber or opens a selector dialog and writes the chosen media back into
 * the current ImageItem. Deletion is only reported through DeleteEvent; the owner does the
 * removal.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using System.Collections.Generic;
using QuaveNor.Feed.Lanmenia;
using System.Windows.Data;
namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ImageVideo.xaml 的交互逻辑
    /// </summary>
    public partial class ImageVideoNew : UserControl, IImageControl
    {
        #region 属性

        /// <summary>
        /// 账户Id
        /// </summary>
        List<long> accountIds = new List<long>();

        private ModuleIdeaContentNew.ImageItem material = new ModuleIdeaContentNew.ImageItem();

        /// <summary>
        /// 素材尺寸
        /// </summary>
        private List<System.Windows.Size> m_MaterialSizeList;

        /// <summary>
        /// 是否程序化创意
        /// </summary>
        private bool m_IsProcedural;

        /// <summary>
        /// 删除时回调
        /// </summary>
        public event Action<IImageControl> DeleteEvent;

        /// <summary>
        /// 替换时交由外界处理的回调
        /// </summary>
        public event Action<int> ReplaceEvent;

        /// <summary>
        /// Bound to the item's Image1 in Reset, and feeds the label of JwButton_Replace2 through a
        /// converter.
        /// </summary>
        public static readonly DependencyProperty ImageSource1Property = DependencyProperty.Register ("ImageSource1", typeof (string), typeof (ImageVideoNew), new PropertyMetadata (string.Empty));

        public string ImageSource1
        {
            get { return ((string) GetValue (ImageSource1Property)); }
            set { SetValue (ImageSource1Property, value); }
        }

        /// <summary>
        /// Feeds the label of JwButton_Replace1; Reset gives it no binding.
        /// </summary>
        public static readonly DependencyProperty ImageSource2Property = DependencyProperty.Register ("ImageSource2", typeof (string), typeof (ImageVideoNew), new PropertyMetadata (string.Empty));

        public string ImageSource2
        {
            get { return ((string) GetValue (ImageSource2Property)); }
            set { SetValue (ImageSource2Property, value); }
        }

        /// <summary>
        /// 元素次序-从1开始
        /// </summary>
        public static readonly DependencyProperty NoProperty = DependencyProperty.Register ("No", typeof (int), typeof (ImageVideoNew), new PropertyMetadata (1));

        /// <summary>
        /// Bound to the item's No in Reset, and is the value passed to ReplaceEvent subscribers.
        /// </summary>
        public int No
        {
            get { return ((int) GetValue (NoProperty)); }
            set { SetValue (NoProperty, value); }
        }

        /// <summary>
        /// 组图替换
        /// </summary>
        public static readonly DependencyProperty IsMultipleProperty = DependencyProperty.Register ("IsMultiple", typeof (bool), typeof (ImageVideoNew), new PropertyMetadata (false));

        public bool IsMultiple
        {
            get { return ((bool) GetValue (IsMultipleProperty)); }
            set { SetValue (IsMultipleProperty, value); }
        }

        /// <summary>
        /// Null whenever DataContext is not an ImageItem, which the preview handler checks before
        /// use.
        /// </summary>
        public ModuleIdeaContentNew.ImageItem ImageItem => DataContext as ModuleIdeaContentNew.ImageItem;

        #endregion

        public ImageVideoNew(List<long> accountIds,ModuleIdeaContentNew.ImageItem imageItem, List<System.Windows.Size> sizes = null,bool aIsProcedural=false)
        {
            // Must run before InitEvent, because the named elements that InitEvent wires only
            // exist after the XAML is loaded.
            InitializeComponent ();
            InitEvent ();
            material = imageItem;
            m_IsProcedural = aIsProcedural;
            m_MaterialSizeList = sizes;
            Reset (accountIds, imageItem);
        }

        #region 事件

        /// <summary>
        /// Called only from the constructor, so each handler is attached once; calling Reset again
        /// does not add handlers.
        /// </summary>
        void InitEvent()
        {
            Image_Delete.MouseDown += Image_Delete_MouseDown;
            JwButton_Replace1.Click += JwButton_Replace_Click;
            JwButton_Replace2.Click += JwButton_Replace2_Click;
            Image_Look1.MouseDown += Image_Look_MouseDown;
        }

        /// <summary>
        /// 图片替换
        /// </summary>
        private void JwButton_Replace2_Click (object sender, RoutedEventArgs e)
        {
            try
            {
                // With a subscriber, the owner handles the replacement and no dialog opens here.
                if (ReplaceEvent != null)
                {
                    ReplaceEvent?.Invoke (No);
                    return;
                }
                if (!(DataContext is ModuleIdeaContentNew.ImageItem currentItem))
                {
                    return;
                }
                ModuleImageSelector imageSelector = new ModuleImageSelector {
                    Width = 600, Height = 500
                };
                imageSelector.SetCoverContent (currentItem.videoId);
                // The required cover size follows the style: 640x360 for SplashAds16_9, and
                // 720x1280 for every other style.
                imageSelector.SetAccounts (accountIds, new List<SDK.Thumbnail.Size> () { currentItem.Style == EIdeaStyle.SplashAds16_9 ? new SDK.Thumbnail.Size (640, 360) : new SDK.Thumbnail.Size (720, 1280) });
                imageSelector.ListView_ImageList.SelectionMode = SelectionMode.Single;
                if (!ShellWindow.PopupShowDialog("选择图片", imageSelector, Window.GetWindow (this)))
                {
                    return;
                }
                var img = imageSelector.Result.Data;
                // A null or empty result leaves the item unchanged.
                if (img == null || img.Count <= 0)
                {
                    return;
                }
                // Only the first selected image is used; selection mode is Single anyway.
                currentItem.Image1 = img[0].Image;
                currentItem.image1Name = img[0].ImageName;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failed selection leaves the item as it
                // was.
                Log.Error ("库中选择图片", ex);
            }
        }

        /// <summary>
        /// 视频替换
        /// </summary>
        private void JwButton_Replace_Click (object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is JwButton JWSender))
                {
                    return;
                }

                // The button Tag decides which fields are written later; a missing Tag aborts
                // before ReplaceEvent is even raised.
                var Ttag = JWSender.Tag?.ToString ();

                if (Ttag == null)
                {
                    return;
                }

                if (ReplaceEvent != null)
                {
                    ReplaceEvent?.Invoke (No);
                    return;
                }
                if (!(DataContext is ModuleIdeaContentNew.ImageItem currentItem))
                {
                    return;
                }
                ModuleVideoSelector videoSelector = new ModuleVideoSelector {
                    Width = 600, Height = 500
                };
                // The video selector is told whether the style is landscape, which sizes to accept
                // and whether the creative is procedural.
                videoSelector.SetAccounts (accountIds, currentItem.Style == EIdeaStyle.SplashAds16_9, m_MaterialSizeList,m_IsProcedural);
                // Several videos may be picked, but only video[0] is written back below.
                videoSelector.ListView_VideoList.SelectionMode = SelectionMode.Multiple;
                if (!ShellWindow.PopupShowDialog ("选择视频", videoSelector, Window.GetWindow (this)))
                {
                    return;
                }
                var video = videoSelector.Result.Data;
                if (video == null || video.Count <= 0)
                {
                    return;
                }

                // Only this Tag value writes anything; any other Tag closes the dialog without
                // changing the item.
                if (Ttag == "大图片视频")
                {
                    // Image2 takes the video's Image while Image1 takes its thumbnail path, and
                    // both names take the video name.
                    currentItem.Image2 = video[0].Image;
                    currentItem.image2Name = video[0].VideoName;
                    currentItem.VideoUri = video[0].VideoUri;
                    currentItem.Image1 = video[0].ThumbnailImagePath;
                    currentItem.image1Name = video[0].VideoName;
                }


            }
            catch (Exception ex)
            {
                Log.Error ("库中选择视频", ex);
            }
        }


        /// <summary>
        /// 删除图片
        /// </summary>
        private void Image_Delete_MouseDown (object sender, MouseButtonEventArgs e)
        {
            // Passes this control so the owner can find and remove it; with no subscriber the
            // click does nothing.
            DeleteEvent?.Invoke (this);
        }

        /// <summary>
        /// 打开视频播放器
        /// </summary>
        private void Image_Look_MouseDown (object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (ImageItem == null)
                {
                    return;
                }
                // Opens the URI through the shell; a null VideoUri throws here and is logged by
                // the catch.
                Process.Start(ImageItem.VideoUri.Uri);
            }
            catch (Exception ex)
            {
                Log.Error ("播放视频", ex);
            }
        }
        #endregion

        #region 刷新

        /// <summary>
        /// Can be called again to show another item; the parameter shadows the material field,
        /// which keeps the constructor's item.
        /// </summary>
        public void Reset (List<long> accountIds, ModuleIdeaContentNew.ImageItem material)
        {
            this.accountIds = accountIds;
            // The Tag keeps the URI as it was at this call; the preview handler reads
            // ImageItem.VideoUri instead.
            Image_Look1.Tag = material.VideoUri;
            // Path-only Bindings below resolve against this DataContext, so No and ImageSource1
            // follow this item.
            DataContext = material;
            SetBinding (NoProperty, new Binding ("No"));
            SetBinding (ImageSource1Property, new Binding ("Image1"));
            // The element named ImageVideo_Default supplies ImageSource2, and the converter picks
            // one of its two texts as the button label.
            JwButton_Replace1.SetBinding (ContentProperty, new Binding ()
            {
                ElementName = "ImageVideo_Default",
                Path = new PropertyPath ("ImageSource2"),
                Converter = new Converter.StringToImageReplaceText ("更换图片", "上传图片"),
            });
            // Same scheme for the cover button, driven by ImageSource1, and so by the item's
            // Image1.
            JwButton_Replace2.SetBinding (ContentProperty, new Binding ()
            {
                ElementName = "ImageVideo_Default",
                Path = new PropertyPath ("ImageSource1"),
                Converter = new Converter.StringToImageReplaceText ("更换视频", "上传视频"),
            });
        }

        #endregion
    }
}
