/*
 * Shows one material slot that pairs a video, with its thumbnail, and a cover image, using an
 * ImageItem set as DataContext. Reset stores the account ids, sets the DataContext and binds No,
 * ImageSource1 and ImageSource2 to the item's No, Image1 and Image2. Replace clicks either raise
 * ReplaceEvent with the slot number, when a handler is attached, or open a selector dialog and
 * write the chosen video or image back into the item. The delete icon raises DeleteEvent, the look
 * icons open the video or cover through the shell, and IsSmartCover hides the cover grid.
 */
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Converter;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ImageVideo.xaml 的交互逻辑
    /// </summary>
    public partial class ImageVideo : UserControl, IImageControl
    {
        /// <summary>
        /// A plain CLR property: the cover grid is updated only when the value actually changes, so
        /// setting false on a fresh control leaves Grid2 as the markup defines it.
        /// </summary>
        public bool IsSmartCover
        {
            get
            {
                return isSmartCover;
            }
            set
            {
                if (isSmartCover != value)
                {
                    isSmartCover = value;
                    OnPropertyChangedIsSmartCover();
                }
            }
        }

        /// <summary>
        /// Replaced by Reset and passed to both selector dialogs; it stays an empty list until
        /// Reset runs.
        /// </summary>
        List<long> accountIds = new List<long>();
        int delivery;

        bool isSmartCover = false;

        /// <summary>
        /// Raised with this control when the delete icon is pressed; removing the slot is left to
        /// the handler.
        /// </summary>
        public event Action<IImageControl> DeleteEvent;

        /// <summary>
        /// While any handler is attached, both replace buttons and the add icon send No to it
        /// instead of opening a dialog.
        /// </summary>
        public event Action<int> ReplaceEvent;

        /// <summary>
        /// These mirror the item's Image1 and Image2 through the bindings set in Reset, and the
        /// replace buttons take their text from them.
        /// </summary>
        public static readonly DependencyProperty ImageSource1Property = DependencyProperty.Register("ImageSource1", typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ImageSource2Property = DependencyProperty.Register("ImageSource2", typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));

        public string ImageSource1
        {
            get { return (string)GetValue(ImageSource1Property); }
            set
            {
                SetValue(ImageSource1Property, value);
            }
        }

        public string ImageSource2
        {
            get { return (string)GetValue(ImageSource2Property); }
            set { SetValue(ImageSource2Property, value); }
        }


        /// <summary>
        /// Bound to the item's No by Reset; this is the number sent through ReplaceEvent.
        /// </summary>
        public static readonly DependencyProperty NoProperty = DependencyProperty.Register("No", typeof(int), typeof(ImageVideo), new PropertyMetadata(1));

        public int No
        {
            get { return (int)GetValue(NoProperty); }
            set { SetValue(NoProperty, value); }
        }

        /// <summary>
        /// Read only once, in Init, to pick the add icon, so changing it later does not change the
        /// icon.
        /// </summary>
        public static readonly DependencyProperty IsMultipleProperty = DependencyProperty.Register("IsMultiple", typeof(bool), typeof(ImageVideo), new PropertyMetadata(false));

        public bool IsMultiple
        {
            get { return (bool)GetValue(IsMultipleProperty); }
            set { SetValue(IsMultipleProperty, value); }
        }

        public static readonly DependencyProperty IsShowAddProperty = DependencyProperty.Register("IsShowAdd", typeof(bool), typeof(ImageVideo), new PropertyMetadata(true));

        public bool IsShowAdd
        {
            get { return (bool)GetValue(IsShowAddProperty); }
            set { SetValue(IsShowAddProperty, value); }
        }

        public ImageItem ImageItem => DataContext as ImageItem;

        /// <summary>
        /// The properties are set before Init so that the add icon follows isM, and Reset runs last
        /// to bind the item.
        /// </summary>
        public ImageVideo(List<long> accountIds, ImageItem imageItem, int delivery, bool isM = false,
            bool isShowAdd = false, bool isSmartCover = false)
        {
            InitializeComponent();
            this.delivery = delivery;
            IsMultiple = isM;
            IsShowAdd = isShowAdd;
            IsSmartCover = isSmartCover;
            Init();
            Reset(accountIds, imageItem);
        }

        /// <summary>
        /// Builds the control without an item; Reset must be called before the bindings and dialogs
        /// have data to work with.
        /// </summary>
        public ImageVideo()
        {

            InitializeComponent();

            Init();
        }

        /// <summary>
        /// Subscribes every handler, so it must run only once per instance, or each click would be
        /// handled twice.
        /// </summary>
        void Init()
        {
            Image_Add.MouseDown += Image_Add_MouseDown;
            Image_Delete.MouseDown += Image_Delete_MouseDown;
            JwButton_Replace1.Click += JwButton_Replace_Click;
            JwButton_Replace2.Click += JwButton_Replace2_Click;
            Image_Look1.MouseDown += Image_Look1_MouseDown;
            Image_Look2.MouseDown += Image_Look2_MouseDown;
            Image_Add.Source = FindResource(IsMultiple ? "ic_video_add" : "ic_pic_add") as BitmapImage;
        }

        /// <summary>
        /// Any failure, including a DataContext that is not an ImageItem, is caught and logged
        /// under 视频 rather than propagating.
        /// </summary>
        void Image_Look1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (ImageItem.VideoUri != null && !string.IsNullOrEmpty(ImageItem.VideoUri.Uri))
                {
                    Process.Start((string)ImageItem.VideoUri);
                }
            }
            catch (Exception ex)
            {
                Log.Error("视频", ex);
            }
        }

        void Image_Look2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The cover opens only when Image2 names a file that exists on this machine; for
                // anything else the click does nothing.
                if (ImageItem == null || string.IsNullOrEmpty(ImageItem.Image2))
                {
                    return;
                }
                if (ImageItem == null || !System.IO.File.Exists(ImageItem.Image2))
                {
                    return;
                }
                Process.Start(ImageItem.Image2);
            }
            catch (Exception ex)
            {
                Log.Error("封面", ex);
            }
        }

        /// <summary>
        /// The button must carry a Tag, and only the Tag "1" writes a selection back into the item.
        /// </summary>
        private void JwButton_Replace_Click(object sender, RoutedEventArgs e)
        {
            JwButton btn = sender as JwButton;
            if (btn == null || btn.Tag == null)
            {
                return;
            }
            string t = btn.Tag.ToString();
            if (t == null)
            {
                return;
            }
            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(No);
                return;
            }
            ImageItem item = DataContext as ImageItem;
            if (item == null)
            {
                return;
            }
            // The dialog is 600 by 500 and both lists allow a single pick, so only the first
            // result is used.
            ModuleVideoSelector sel = new ModuleVideoSelector();
            sel.Width = 600;
            sel.Height = 500;
            sel.SetAccounts(accountIds, ImageItem.IsH, null);
            sel.ListView_VideoList.SelectionMode = SelectionMode.Single;
            sel.ListView_LibVideoList.SelectionMode = SelectionMode.Single;
            if (!ShellWindow.PopupShowDialog("素材选择", sel, Window.GetWindow(this)))
            {
                return;
            }
            List<VideoSelectorItem> item1s = sel.Result.Data;
            if (item1s == null || item1s.Count <= 0)
            {
                return;
            }
            // For example, picking one video copies its account, thumbnail, name, URI and photo
            // id; the thumbnail also becomes Image2 only while no cover name has been chosen yet.
            if (t == "1")
            {
                item.VideoAccountId = item1s[0].AccountId;
                item.Image1 = item1s[0].ThumbnailImagePath;
                item.Image1Name = item1s[0].VideoName;
                item.VideoUri = item1s[0].VideoUri;
                item.VideoId = item1s[0].PhotoId;
                if (string.IsNullOrEmpty(item.Image2Name))
                {
                    item.Image2 = item1s[0].ThumbnailImagePath;
                }
            }
        }

        private void JwButton_Replace2_Click(object sender, RoutedEventArgs e)
        {
            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(No);
                return;
            }
            ImageItem item = DataContext as ImageItem;
            if (item == null)
            {
                return;
            }
            // The image selector is given one 540 by 540 size along with the stored accounts.
            ModuleImageSelector sel = new ModuleImageSelector();
            sel.Width = 600;
            sel.Height = 500;
            sel.SetAccounts(accountIds, new List<Size>() { new Size(540, 540) });
            sel.ListView_ImageList.SelectionMode = SelectionMode.Single;
            sel.ListView_LibImageList.SelectionMode = SelectionMode.Single;
            if (!ShellWindow.PopupShowDialog("素材选择", sel, Window.GetWindow(this)))
            {
                return;
            }
            List<ImageSelectorItem> item1s = sel.Result.Data;
            if (item1s == null || item1s.Count <= 0)
            {
                return;
            }
            // Setting Image2Name here means a later video replacement keeps this cover instead of
            // overwriting it with the thumbnail.
            ImageSelectorItem img = sel.Result.Data[0];
            item.ImageAccountId = img.AccountId;
            item.Image2 = img.Image;
            item.Image2Name = img.ImageName;
        }


        private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DeleteEvent?.Invoke(this);
        }

        /// <summary>
        /// The add icon follows the same path as the cover replace button.
        /// </summary>
        private void Image_Add_MouseDown(object sender, MouseButtonEventArgs e)
        {
            JwButton_Replace2_Click(sender, e);
        }


        void OnPropertyChangedIsSmartCover()
        {
            // Smart cover mode collapses Grid2 so that no cover can be viewed or replaced by hand.
            if (isSmartCover)
            {
                Grid2.Visibility = Visibility.Collapsed;
            }
            else
            {
                Grid2.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// Can be called again to show another item; each call replaces the earlier bindings.
        /// </summary>
        public void Reset(List<long> accountIds, ImageItem material)
        {
            this.accountIds = accountIds;
            this.DataContext = material;
            this.SetBinding(NoProperty, "No");
            this.SetBinding(ImageSource1Property, "Image1");
            this.SetBinding(ImageSource2Property, "Image2");
            // Both button labels come from the element named ImageVideo_Default and its
            // ImageSource1 or ImageSource2, through StringToImageReplaceText with the labels 修改
            // and 添加.
            JwButton_Replace1.SetBinding(JwButton.ContentProperty, new Binding()
            {
                ElementName = "ImageVideo_Default",
                Path = new PropertyPath("ImageSource1"),
                Converter = new StringToImageReplaceText("修改", "添加")
            });
            JwButton_Replace2.SetBinding(JwButton.ContentProperty, new Binding()
            {
                ElementName = "ImageVideo_Default",
                Path = new PropertyPath("ImageSource2"),
                Converter = new StringToImageReplaceText("修改", "添加")
            });
        }
    }
}
