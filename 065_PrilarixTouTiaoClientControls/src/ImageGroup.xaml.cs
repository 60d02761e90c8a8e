/*
 * Shows one image item as a tile whose data comes from its DataContext, with delete, replace and
 * open-file actions hooked up in Init. Reset binds ImageSource to the item's Url and No to its No,
 * so the tile follows whichever ImageItem it is given. Clicking replace raises ReplaceEvent with
 * the tile's No when a handler is attached; otherwise it opens an ImageMulitipleEdit popup on a
 * copy of the item and, on a confirmed non-null result, swaps the DataContext to the returned
 * data. The delete icon raises DeleteEvent with the tile itself, so removing the tile is left to
 * the subscriber.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using static Prilarix.TouTiao.Client.Controls.Modules.ModuleIdeaContentNew;
using Prilarix.TouTiao.Client.Converter;
using Prilarix.TouTiao.Client.Controls.Interface;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ImageGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ImageGroup : UserControl, IImageControl
    {
        /// <summary>
        /// Account ids forwarded to the edit popup; Reset swaps in the caller's list reference
        /// rather than copying its contents.
        /// </summary>
        List<Int64> accountIds = new List<Int64>();

        Action<IImageControl> _delete;
        /// <summary>
        /// The custom accessors collect handlers in the private _delete delegate, which
        /// Image_Delete_MouseDown invokes directly with this tile.
        /// </summary>
        public event Action<IImageControl> DeleteEvent
        {
            add { _delete += value; }
            remove { _delete -= value; }
        }

        Action<Int32> _repacle;
        /// <summary>
        /// Handlers attached here take over the replace button: while any exist, the built-in edit
        /// popup is never opened.
        /// </summary>
        public event Action<Int32> ReplaceEvent
        {
            add { _repacle += value; }
            remove { _repacle -= value; }
        }

        /// <summary>
        /// Dependency properties, so that ImageSource and No can be bound to the ImageItem in
        /// Reset; defaults are an empty source and number 1.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(String), typeof(ImageGroup), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty NoProperty = DependencyProperty.Register("No", typeof(Int32), typeof(ImageGroup), new PropertyMetadata(1));
        public static readonly DependencyProperty IsMultipleProperty = DependencyProperty.Register("IsMultiple", typeof(Boolean), typeof(ImageGroup), new PropertyMetadata(false));

        public String ImageSource
        {
            get
            {
                return (String)GetValue(ImageSourceProperty);
            }
            set
            {
                SetValue(ImageSourceProperty, value);

                // Runs only when the value is assigned through this wrapper, not when a binding
                // sets the property; null or empty gives the select caption, anything else the
                // replace caption.
                JwButton_Replace.Content= string.IsNullOrEmpty(value) ? "选择" : "替换";
            }
        }

        public Int32 No
        {
            get
            {
                return (Int32)GetValue(NoProperty);
            }
            set
            {
                SetValue(NoProperty, value);
            }
        }

        public Boolean IsMultiple
        {
            get
            {
                return (Boolean)GetValue(IsMultipleProperty);
            }
            set
            {
                SetValue(IsMultipleProperty, value);
            }
        }

        public ImageGroup()
        {
            InitializeComponent();

            // Init must follow InitializeComponent, because it hooks events on named elements that
            // InitializeComponent creates.
            Init();
        }

        public ImageGroup(List<Int64> accountIds, ImageItem material)
        {
            InitializeComponent();

            Init();

            Reset(accountIds, material);
        }

        void Init()
        {
            Image_Delete.MouseDown += Image_Delete_MouseDown;
            JwButton_Replace.Click += JwButton_Replace_Click;
            Image_Type.MouseDown += Image_Type_MouseDown;
        }

        void JwButton_Multiple_Click(Object sender, RoutedEventArgs e)
        {
            // The popup works on a copy, so cancelling or a null result leaves the bound item
            // untouched.
            ImageMulitipleEdit image_Edit = new ImageMulitipleEdit(accountIds, this.ImageItem.Copy());
            if (!ShellWindow.PopupShowDialog("图片修改", image_Edit, Window.GetWindow(this)))
            {
                return;
            }

            var result = image_Edit.GetValue();
            if (result == null || result.Data == null)
            {
                return;
            }

            // The Url and No bindings from Reset resolve against the new DataContext, so the tile
            // now shows the edited item.
            DataContext = result.Data;
        }

        /// <summary>
        /// 替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Replace_Click(Object sender, RoutedEventArgs e)
        {
            // For example, with No = 3 the subscriber receives 3 and decides how to replace the
            // image; the popup path runs only when nobody subscribed.
            if (_repacle != null)
            {
                _repacle?.Invoke(No);
                return;
            }

            JwButton_Multiple_Click(sender, e);
        }

        void Image_Delete_MouseDown(Object sender, MouseButtonEventArgs e)
        {
            _delete?.Invoke(this);
        }

        void Image_Type_MouseDown(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                Image image = sender as Image;
                // The clicked image's Tag must hold the path of an existing file; any other case
                // returns quietly.
                if (image == null || image.Tag == null || !File.Exists(image.Tag.ToString()))
                {
                    return;
                }

                // Starts the path as a process; any exception here is logged rather than reaching
                // the UI.
                Process.Start(image.Tag.ToString());
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(ImageGroup)).Error("打开文件异常:", ex);
            }
        }

        public void Reset(List<Int64> accountIds, ImageItem material)
        {
            // Can be called again to point an existing tile at another item; the bindings are set
            // again each time.
            this.accountIds = accountIds;
            DataContext = material;
            SetBinding(ImageSourceProperty, "Url");

            SetBinding(NoProperty, "No");

            this.JwButton_Replace.SetBinding(Button.ContentProperty, new Binding
            {
                ElementName = "this",
                Path = new PropertyPath("ImageSource"),
                Converter = new Prilarix.KuaiShou.Client.Converter.StringToImageReplaceText("选择" , "替换"),
            });
        }

        /// <summary>
        /// Null whenever the DataContext is anything other than an ImageItem.
        /// </summary>
        public ImageItem ImageItem
        {
            get
            {
                return DataContext as ImageItem;
            }
        }
    }
}
