/*
 * Shows one material item with three image slots and lets the user view, replace or delete them.
 * Reset stores the account ids, makes the ImageItem the DataContext and binds the No and
 * ImageSource1 to ImageSource3 properties to it, so the item drives what the slots show. Clicking
 * an image passes its Tag path to Process.Start. A replace button either forwards the slot number
 * to a subscriber or opens an image picker and writes the first picked image back into the
 * matching slot of the item. The delete icon hands this control to DeleteEvent subscribers.
 */
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Modules;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using Prilarix.QianChuan.Client.Converter;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// ImageThree.xaml 的交互逻辑
    /// </summary>
    public partial class ImageThree : UserControl, IImageControl, IComponentConnector
    {
        /// <summary>
        /// Account ids passed to the image picker; Reset replaces this with the caller's list
        /// reference, so later changes the caller makes to that list are seen here.
        /// </summary>
        private List<long> _accountIds = new List<long>();

        public event Action<IImageControl> DeleteEvent;

        /// <summary>
        /// When this has any subscriber, every replace click goes to it with the No value and the
        /// built-in picker is never opened.
        /// </summary>
        public event Action<int> ReplaceEvent;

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

        public string ImageSource3
        {
            get { return (string)GetValue(ImageSource3Property); }
            set
            {
                SetValue(ImageSource3Property, value);
                // WPF bindings set ImageSource3Property directly, so this line runs only when the
                // property is assigned in code; Reset then rebinds this button's Content to the
                // converter anyway.
                JwButton_Replace3.Content = string.IsNullOrEmpty(value) ? "替换" : "添加";
            }
        }

        public static readonly DependencyProperty ImageSource1Property = DependencyProperty.Register("ImageSource1", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ImageSource2Property = DependencyProperty.Register("ImageSource2", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ImageSource3Property = DependencyProperty.Register("ImageSource3", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));

        public int No
        {
            get { return (int)GetValue(NoProperty); }
            set { SetValue(NoProperty, value); }
        }

        /// <summary>
        /// Yields null when DataContext is unset or holds another type.
        /// </summary>
        public ImageItem ImageItem => DataContext as ImageItem;

        public static readonly DependencyProperty NoProperty = DependencyProperty.Register("No", typeof(int), typeof(ImageThree), new PropertyMetadata(1));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageThree()
        {
            // Builds the visual tree only; the click handlers and data bindings come from
            // RegisterEvent and Reset in the other constructor.
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageThree(List<long> accountIds, ImageItem imageItem)
        {
            InitializeComponent();
            // Handlers go on before Reset so the control is interactive as soon as it is
            // populated.
            RegisterEvent();
            Reset(accountIds, imageItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterEvent()
        {
            Image_Delete.MouseDown += Image_Delete_MouseDown;
            JwButton_Replace1.Click += JwButton_Replace_Click;
            JwButton_Replace2.Click += JwButton_Replace_Click;
            JwButton_Replace3.Click += JwButton_Replace_Click;
            Image_Look1.MouseDown += Image_Look_MouseDown;
            Image_Look2.MouseDown += Image_Look_MouseDown;
            Image_Look3.MouseDown += Image_Look_MouseDown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Image_Look_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Returns quietly unless the Tag holds a path to a file that exists, so empty
                // slots do nothing when clicked.
                if (!(sender is Image image) || image.Tag == null || !File.Exists(image.Tag.ToString()))
                {
                    return;
                }

                Process.Start(image.Tag.ToString()!);
            }
            catch (Exception ex)
            {
                // Any failure to launch the file is logged and swallowed, so a bad path never
                // reaches the UI thread as an exception.
                Log4netHelper.Logpay.Error("查看图片", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Replace_Click(object sender, RoutedEventArgs e)
        {
            if (!(sender is JwButton { Tag: { } } jwButton))
            {
                return;
            }

            string tag = jwButton.Tag.ToString();
            // Tag.ToString can in principle yield null, and the switch below needs a string.
            if (tag == null)
            {
                return;
            }

            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(No);
                return;
            }

            // Without an ImageItem there is nowhere to store the picked image, so the picker is
            // not shown.
            if (DataContext is not ImageItem imageItem)
            {
                return;
            }

            ModuleImageSelector moduleImageSelector = new ModuleImageSelector
            {
                Width = 600.0,
                Height = 500.0
            };
            // Both sizes have the same 1.52 width-to-height ratio (456/300 and 1368/900), the
            // second being three times the first.
            moduleImageSelector.SetAccounts(_accountIds, new List<Size>
            {
                new Size(456.0, 300.0),
                new Size(1368.0, 900.0)
            });
            moduleImageSelector.ListView_ImageList.SelectionMode = SelectionMode.Single;
            if (!ShellWindow.PopupShowDialog("选择图片", moduleImageSelector, Window.GetWindow(this)))
            {
                return;
            }

            // Single selection mode means one image is expected, and only data[0] is used; an
            // empty or null result changes nothing.
            if (moduleImageSelector.Result.Data is { Count: > 0 } data)
            {
                // A Tag other than "1", "2" or "3" leaves the item unchanged.
                switch (tag)
                {
                    case "1":
                        imageItem.Image1 = data[0].Image;
                        imageItem.image1Name = data[0].ImageName;
                        break;
                    case "2":
                        imageItem.Image2 = data[0].Image;
                        imageItem.image2Name = data[0].ImageName;
                        break;
                    case "3":
                        imageItem.Image3 = data[0].Image;
                        imageItem.image3Name = data[0].ImageName;
                        break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.DeleteEvent != null)
            {
                // Passes this instance so the owner can find and remove exactly this control.
                this.DeleteEvent?.Invoke(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset(List<long> accountIds, ImageItem material)
        {
            // Can be called again to reuse the control for another item; bindings are simply
            // replaced.
            _accountIds = accountIds;
            DataContext = material;
            // These bindings have no Source, so they read from the DataContext just set; with
            // plain PropertyMetadata they default to one-way, from item to control.
            SetBinding(NoProperty, new Binding("No"));
            SetBinding(ImageSource1Property, new Binding("Image1"));
            SetBinding(ImageSource2Property, new Binding("Image2"));
            SetBinding(ImageSource3Property, new Binding("Image3"));
            // One converter instance is shared by all three buttons, each bound by element name to
            // its own ImageSource property.
            StringToImageReplaceText converter = new StringToImageReplaceText("替换", "添加");
            JwButton_Replace1.SetBinding(ContentProperty, new Binding
            {
                ElementName = nameof(ImageThree_Default),
                Path = new PropertyPath("ImageSource1"),
                Converter = converter
            });
            JwButton_Replace2.SetBinding(ContentProperty, new Binding
            {
                ElementName = nameof(ImageThree_Default),
                Path = new PropertyPath("ImageSource2"),
                Converter = converter
            });
            JwButton_Replace3.SetBinding(ContentProperty, new Binding
            {
                ElementName = nameof(ImageThree_Default),
                Path = new PropertyPath("ImageSource3"),
                Converter = converter
            });
        }
    }
}
