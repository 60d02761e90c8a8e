/*
 * Shows one numbered image slot of the idea editor and lets the user add, replace, delete or open
 * its image. Reset makes a ModuleIdeaContentNew.ImageItem the DataContext and binds ImageSource to
 * its Image1 and No to its Index. The replace button hands the slot number to a ReplaceEvent
 * subscriber if one is attached. Otherwise it opens an image selector whose sizes come from
 * SetSizes or else from the item's style, and writes the chosen image back into the item. The
 * delete image only raises DeleteEvent with this control, leaving any removal to the subscriber.
 */
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Converter;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Thumbnail;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Size = QuaveNor.Thumbnail.Size;
using Image = System.Windows.Controls.Image;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ImageSingle.xaml 的交互逻辑
    /// 
    /// 用于创意编辑界面
    /// </summary>
    public partial class ImageSingle : UserControl, IImageControl
    {
        /// <summary>
        /// Account ids passed to the image selector. Reset always replaces them, even with null,
        /// while SetSizes replaces them only when given ids.
        /// </summary>
        private List<long> mAccountIds = new List<long>();
        private Action<IImageControl> mDeleteEvent;
        /// <summary>
        /// While any subscriber is attached, the replace button calls it with No and the built-in
        /// selector is never opened.
        /// </summary>
        private Action<int> mReplaceEvent;

        public event Action<IImageControl> DeleteEvent
        {
            add { mDeleteEvent += value; }
            remove { mDeleteEvent -= value; }
        }
        public event Action<int> ReplaceEvent
        {
            add { mReplaceEvent += value; }
            remove { mReplaceEvent -= value; }
        }

        /// <summary>
        /// The empty-string default counts as "no image yet", so the button offers to add an image
        /// rather than replace one.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(string), typeof(ImageSingle), new PropertyMetadata(string.Empty));
        public string ImageSource
        {
            get
            {
                return (string)GetValue(ImageSourceProperty);
            }
            set
            {
                SetValue(ImageSourceProperty, value);
                // Updates that come through a binding call SetValue directly and skip this setter,
                // so this line runs only on direct assignment; the button binding set in Reset
                // keeps the text right for bound changes.
                JwButton_Replace.Content = string.IsNullOrEmpty(value) ? "添加图片" : "更换图片";
            }
        }

        public static readonly DependencyProperty NoProperty = DependencyProperty.Register("No", typeof(int), typeof(ImageSingle), new PropertyMetadata(1));
        /// <summary>
        /// 序号
        /// </summary>
        public int No
        {
            get
            {
                return (int)GetValue(NoProperty);
            }
            set
            {
                SetValue(NoProperty, value);
            }
        }
        /// <summary>
        /// Null when DataContext is unset or holds some other type.
        /// </summary>
        public ModuleIdeaContentNew.ImageItem ImageItem => DataContext as ModuleIdeaContentNew.ImageItem;

        /// <summary>
        /// When non-empty, these sizes replace the style-based size entirely; null or empty falls
        /// back to the style.
        /// </summary>
        List<Size> mSizes = new List<Size>();

        public ImageSingle()
        {
            InitializeComponent();

            InitEvent();
        }

        public ImageSingle(List<long> accountIds, ModuleIdeaContentNew.ImageItem material)
        {
            InitializeComponent();

            InitEvent();

            Reset(accountIds, material);
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void InitEvent()
        {
            Image_Delete.MouseDown += Image_Delete_MouseDown;
            JwButton_Replace.Click += JwButton_Replace_Click;
            Image_Type.MouseDown += Image_Type_MouseDown;
        }

        /// <summary>
        /// 打开图片选择窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Replace_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (mReplaceEvent != null)
                {
                    // The subscriber gets only the slot number and is responsible for any image
                    // change.
                    mReplaceEvent?.Invoke(No);
                }
                else
                {
                    var image = DataContext as ModuleIdeaContentNew.ImageItem;
                    // Without an item there is nowhere to store the selection, so the click does
                    // nothing.
                    if (image == null) return;

                    List<Size> aSize = new List<Size>();
                    // For example, StyleSingleBig offers one 640x360 size, while unlisted styles
                    // leave the list empty.
                    switch (image.Style)
                    {
                        case EIdeaStyle.StyleSingleBig:
                            aSize.Add(new Size(640, 360));
                            break;
                        case EIdeaStyle.StyleSingleSmall:
                            aSize.Add(new Size(150, 100));
                            break;
                        case EIdeaStyle.StyleShortVideoV916:
                            aSize.Add(new Size(1080, 1920));
                            break;
                        case EIdeaStyle.StylePortrait:
                            aSize.Add(new Size(290, 145));
                            break;
                        default:
                            break;
                    }

                    // For example, after SetSizes with a single 300x300 size, a StyleSingleBig
                    // item offers 300x300 instead of 640x360.
                    if (mSizes != null && mSizes.Count > 0)
                    {
                        aSize = mSizes;
                    }

                    ModuleImageSelector module = new ModuleImageSelector()
                    {
                        Width = 600,
                        Height = 500
                    };
                    // Smart covers are offered only for Style117Scene and StyleSpecialImages
                    // items.
                    if (image.Style != EIdeaStyle.Style117Scene && image.Style != EIdeaStyle.StyleSpecialImages)
                    {
                        module.SmartCovers.Visibility = Visibility.Collapsed;
                    }
                    module.SetAccounts(mAccountIds, aSize);
                    // With single selection, only the first result below matters.
                    module.ListView_ImageList.SelectionMode = SelectionMode.Single;

                    var ret = ShellWindow.PopupShowDialog("选择图片", module, Window.GetWindow(this));
                    // A cancelled dialog leaves the item unchanged.
                    if (!ret)
                    {
                        return;
                    }

                    List<ImageSelectorItem> items = module.Result.Data;

                    if (items != null && items.Count > 0)
                    {
                        // The choice is written to the item, not to ImageSource; ImageSource sees
                        // it only through the Image1 binding set in Reset.
                        image.Image1 = items[0].Image;
                        image.image1Name = items[0].ImageName;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("AllLogFile").Error("JwButton_Replace_Click-ImageSingle打开图片选择窗口出现异常！", ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            mDeleteEvent?.Invoke(this);
        }

        /// <summary>
        /// 点击图片类型，打开对应图片进行查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_Type_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Image img = sender as Image;
                // The Tag must hold the path of an existing file; otherwise the click is ignored.
                if (img == null || img.Tag == null || !File.Exists(img.Tag.ToString())) return;
                // Opens the file with the application the shell associates with it.
                System.Diagnostics.Process.Start(img.Tag.ToString());
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("AllLogFile").Error("Image_Type_MouseDown-打开图片出现异常", ex);
            }
        }

        /// <summary>
        /// Can be called again to point the control at another item; the plain-path bindings
        /// resolve against whatever DataContext holds. Failures are logged, not rethrown.
        /// </summary>
        public  void Reset(List<long> accountIds, ModuleIdeaContentNew.ImageItem material)
        {
            try
            {
                mAccountIds = accountIds;
                DataContext = material;
                SetBinding(ImageSourceProperty, "Image1");
                SetBinding(NoProperty, "Index");

                // ElementName refers to the element named RootControl in the XAML, so the button
                // text follows ImageSource through the converter.
                JwButton_Replace.SetBinding(ContentControl.ContentProperty, new Binding
                {
                    ElementName = "RootControl",
                    Path = new PropertyPath("ImageSource"),
                    Converter = new StringToImageReplaceText("添加图片", "更换图片")
                });
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("AllLogFile").Error("Reset-ImageSingle-重置数据异常", ex);
            }
        }

        /// <summary>
        /// 设置图片尺寸
        /// </summary>
        /// <param name="aSizes"></param>
        /// <param name="aAccIds"></param>
        public void SetSizes(List<Size> aSizes, List<long> aAccIds = null)
        {
            // Passing null keeps the account ids already held.
            if (aAccIds != null)
            {
                mAccountIds = aAccIds;
            }
            // Stores the caller's list as is; it is only read when the replace button opens the
            // selector.
            mSizes = aSizes;
        }
    }
}
