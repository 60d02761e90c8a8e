/*
 * A WPF user control that shows two media slots for one idea-content image item: the first is
 * filled from a chosen video (its image, name and URI), the second holds a cover image. Reset
 * stores the account IDs, makes the item the DataContext and binds the control's dependency
 * properties and button captions to it. Each replace button first defers to a host-supplied
 * delegate, then to ReplaceEvent, and only if neither is present opens a selector dialog and
 * writes the first selection back into the DataContext item. Preview clicks pass a path or URI to
 * Process.Start, and delete asks the host through DeleteEvent.
 */
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Client.Converter;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Thumbnail;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Size = QuaveNor.Thumbnail.Size;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 纵向的图片视频
    /// </summary>
    public partial class ImageVideo : UserControl, IImageControl
    {
        /// <summary>
        /// Shared by all instances; used only to log exceptions caught in the preview handlers.
        /// </summary>
        private static readonly log4net.ILog __log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Replaced by the caller's list in Reset, not copied, and passed to both selector dialogs;
        /// it stays empty if Reset is never called.
        /// </summary>
        List<long> _accountIDs = new List<long>();
        private List<VideoSelectorItem> _videoList = new List<VideoSelectorItem>();

        /// <summary>
        /// Raised with this control itself, so the host can find and remove it.
        /// </summary>
        public event Action<IImageControl> DeleteEvent;
        /// <summary>
        /// Receives No; while anything is subscribed, both replace buttons skip their local
        /// dialogs.
        /// </summary>
        public event Action<int> ReplaceEvent;

        /// <summary>
        /// When set, these delegates take over their click handlers completely and run before any
        /// other check.
        /// </summary>
        public Action<object, MouseButtonEventArgs> Custom_Image_Look_MouseDown_Handler;
        public Action<object, RoutedEventArgs> Custom_Image_Replace_Handler;
        public Action<object, RoutedEventArgs> Custom_Image1_Replace_Handler;

        /// <summary>
        /// Defaults are an empty string for both sources, 1 for No and false for IsMultiple. The
        /// same lookup key is used as the registered name here and as a binding path in Reset.
        /// </summary>
        static ImageVideo()
        {
            ImageSource1Property = DependencyProperty.Register(MyStringID.JiuJGzeX("4o7"), typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));
            ImageSource2Property = DependencyProperty.Register(MyStringID.JiuJGzeX("4o9"), typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));
            NoProperty = DependencyProperty.Register(MyStringID.JiuJGzeX("4oa"), typeof(int), typeof(ImageVideo), new PropertyMetadata(1));
            IsMultipleProperty = DependencyProperty.Register(MyStringID.JiuJGzeX("4ob"), typeof(bool), typeof(ImageVideo), new PropertyMetadata(false));
        }

        public string ImageSource1
        {
            get { return (string)GetValue(ImageSource1Property); }
            set { SetValue(ImageSource1Property, value); }
        }

        /// <summary>
        /// Used by Image_Look2_MouseDown as the fallback preview path when the item's Image2 is
        /// empty.
        /// </summary>
        public string ImageSource2
        {
            get { return (string)GetValue(ImageSource2Property); }
            set { SetValue(ImageSource2Property, value); }
        }
        /// <summary>
        /// Bound from the item in Reset and handed to ReplaceEvent subscribers.
        /// </summary>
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
        public static readonly DependencyProperty ImageSource1Property;
        public static readonly DependencyProperty ImageSource2Property;
        public static readonly DependencyProperty NoProperty;
        public static readonly DependencyProperty IsMultipleProperty;

        /// <summary>
        /// Null whenever DataContext is unset or of another type, for example before Reset on the
        /// parameterless constructor.
        /// </summary>
        public ModuleIdeaContentNew.ImageItem ImageItem
        {
            get
            {
                return DataContext as ModuleIdeaContentNew.ImageItem;
            }
        }

        /// <summary>
        /// Handlers are wired before Reset so the control is fully usable as soon as it is built.
        /// </summary>
        public ImageVideo(List<long> accountIds, ModuleIdeaContentNew.ImageItem imageItem)
        {
            InitializeComponent();
            Initial();
            this.Reset(accountIds, imageItem);
        }

        /// <summary>
        /// Leaves DataContext unset and the account list empty until Reset is called.
        /// </summary>
        public ImageVideo()
        {
            InitializeComponent();
            Initial();
        }
        /// <summary>
        /// Called once from each constructor; calling it again would subscribe every handler a
        /// second time.
        /// </summary>
        private void Initial()
        {
            this.Image_Add.MouseDown += Image_Add_MouseDown;
            this.Image_Delete.MouseDown += Image_Delete_MouseDown;
            this.JwButton_Replace1.Click += JwButton_Replace1_Click;
            this.JwButton_Replace2.Click += JwButton_Replace2_Click;
            this.Image_Look1.MouseDown += Image_Look1_MouseDown;
            this.Image_Look2.MouseDown += Image_Look2_MouseDown;
        }

        private void Image_Look2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                //预览图优先使用服务器返回的数据
                string image = this.ImageItem?.Image2;
                // The item's Image2 wins; for example, if Image2 is empty and ImageSource2 holds a
                // path, that path is used.
                if (string.IsNullOrEmpty(image))
                {
                    image = this.ImageSource2;
                }
                // Non-empty URLs are skipped as well, because only paths that exist on disk are
                // opened.
                if (string.IsNullOrEmpty(image) || !File.Exists(image))
                {
                    return;
                }
                Process.Start(image);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed so a failed open does not escape the mouse
                // handler.
                __log.Error(MyStringID.qGg4tay9, ex);
            }
        }

        private void Image_Look1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (this.Custom_Image_Look_MouseDown_Handler != null)
                {
                    this.Custom_Image_Look_MouseDown_Handler(sender, e);
                }
                else if (this.ImageItem.VideoUri != null && !string.IsNullOrEmpty((string)this.ImageItem.VideoUri))
                {
                    Process.Start((string)this.ImageItem.VideoUri);
                }
            }
            catch (Exception ex)
            {
                __log.Error(MyStringID.NcYdd6a4, ex);
            }
        }

        private void JwButton_Replace1_Click(object sender, RoutedEventArgs e)
        {
            if (this.Custom_Image_Replace_Handler != null)
            {
                this.Custom_Image_Replace_Handler(sender, e);
                return;
            }

            // Only a JwButton with a non-null Tag goes on; the tag later picks which fields are
            // written.
            if (!(sender is Prilarix.Control.JwButton button && button.Tag != null))
            {
                return;
            }
            if (!(button.Tag.ToString() is string tag))
            {
                return;
            }

            //如果传入了委托则不走本地弹窗逻辑
            if (this.ReplaceEvent != null)
            {
                // Fired after the tag checks, so a button without a Tag never raises it.
                this.ReplaceEvent?.Invoke(No);
                return;
            }

            if (!(this.DataContext is ModuleIdeaContentNew.ImageItem item))
            {
                return;
            }

            var view = new ModuleVideoSelector() { Width = 600, Height = 500 };
            // The second argument is true only for the ImageTextDouble style.
            view.SetAccounts(this._accountIDs, item.Style == EIdeaStyle.ImageTextDouble, null, false);
            // Several videos can be picked, but only the first one is used below.
            view.ListView_VideoList.SelectionMode = SelectionMode.Multiple;

            // A cancelled dialog leaves the item unchanged.
            if (!ShellWindow.PopupShowDialog(MyStringID.QvLXVPRa, view, Window.GetWindow(this)))
            {
                return;
            }

            var selectedVideoList = view.Result.Data;
            if (selectedVideoList == null || selectedVideoList.Count <= 0)
            {
                return;
            }

            // Only this tag writes back; any other tag lets the dialog run without changing
            // anything.
            if (tag == MyStringID.A1J0)
            {
                item.Image1 = selectedVideoList[0].Image;
                item.image1Name = selectedVideoList[0].VideoName;
                item.VideoUri = selectedVideoList[0].VideoUri;
                // The video's thumbnail becomes the cover only when no cover is set yet, so a
                // cover chosen earlier is kept.
                if (string.IsNullOrEmpty(item.Image2))
                {
                    item.Image2 = selectedVideoList[0].ThumbnailImagePath;
                    item.image2Name = selectedVideoList[0].VideoName;
                }
            }
        }

        /// <summary>
        /// Shares its path with Image_Add_MouseDown, so both the add icon and the second button
        /// open the cover selector.
        /// </summary>
        private void JwButton_Replace2_Click(object sender, RoutedEventArgs e)
        {
            if (this.Custom_Image1_Replace_Handler != null)
            {
                this.Custom_Image1_Replace_Handler(sender, e);
                return;
            }

            //如果传入了委托则不走本地弹窗逻辑
            if (this.ReplaceEvent != null)
            {
                this.ReplaceEvent(No);
                return;
            }

            if (!(this.DataContext is ModuleIdeaContentNew.ImageItem item))
            {
                return;
            }

            var view = new ModuleImageSelector() { Width = 600, Height = 500 };
            // Passes the item's video ID to the selector before its accounts are set.
            view.SetCoverContent(item.videoId);
            // Requests a single size, 640×360 for ImageTextDouble and 720×1280 for any other
            // style.
            view.SetAccounts(this._accountIDs, new List<Size>()
            {
                item.Style == EIdeaStyle.ImageTextDouble ? new Size(640, 360) : new Size(720, 1280)
            });
            view.ListView_ImageList.SelectionMode = SelectionMode.Single;

            if (!ShellWindow.PopupShowDialog(MyStringID.hlMBwmoq, view, Window.GetWindow(this)))
            {
                return;
            }

            var selectedImageList = view.Result.Data;
            if (selectedImageList == null || selectedImageList.Count <= 0)
            {
                return;
            }

            // Single selection mode means the first entry is the one chosen.
            item.Image2 = selectedImageList[0].Image;
            item.image2Name = selectedImageList[0].ImageName;
        }

        //删除
        private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.DeleteEvent?.Invoke(this);
        }

        //增加
        private void Image_Add_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // MouseButtonEventArgs derives from RoutedEventArgs, so the replace handler can be
            // reused directly.
            this.JwButton_Replace2_Click(sender, e);
        }

        /// <summary>
        /// Can be called again to rebind the control to another item, because SetBinding replaces
        /// the earlier bindings.
        /// </summary>
        public void Reset(List<long> accountIds, ModuleIdeaContentNew.ImageItem material)
        {
            this._accountIDs = accountIds;
            // The tag holds the VideoUri value as it is now; later changes to the item's VideoUri
            // do not update it.
            this.Image_Look1.Tag = material.VideoUri;
            this.DataContext = material;

            // These bindings resolve against the DataContext set just above.
            this.SetBinding(NoProperty, new Binding(MyStringID.JiuJGzam));
            this.SetBinding(ImageSource1Property, new Binding(MyStringID.JiuJGzeX("4o7")));
            this.SetBinding(ImageSource2Property, new Binding(MyStringID.JiuJGzeX("4o9")));
            // The caption comes from the named element's first-source property through the
            // converter, which is given two text keys to choose between.
            this.JwButton_Replace1.SetBinding(Prilarix.Control.JwButton.ContentProperty, new Binding() { ElementName = MyStringID.JiuJGsHu, Path = new PropertyPath(MyStringID.JiuJGzeX("4o7")), Converter = new StringToImageReplaceText(MyStringID.JiuJGqe0, MyStringID.JiuJGrWB) });
            this.JwButton_Replace2.SetBinding(Prilarix.Control.JwButton.ContentProperty, new Binding() { ElementName = MyStringID.JiuJGsHu, Path = new PropertyPath(MyStringID.JiuJGzeX("4o9")), Converter = new StringToImageReplaceText(MyStringID.JiuJGrVi, MyStringID.JiuJGrXy) });
        }
    }
}
