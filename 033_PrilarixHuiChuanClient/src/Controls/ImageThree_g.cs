/*
 * Shows three image slots for one image item, lets the user open each image file in the system
 * shell, and lets them pick a new image for a slot. The two-argument constructor wires the delete,
 * replace and preview handlers and then calls Reset. Reset stores the account list, makes the item
 * the DataContext, and binds No, the three image sources and each button label to it. A replace
 * click either passes the work to a ReplaceEvent subscriber or opens a single-select image picker
 * and writes the first picked image into the slot named by the button's Tag.
 */
#pragma warning disable CS1591
#pragma warning disable CS0108

using Prilarix.Control;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Converter;
using QuaveNor.Thumbnail;
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls {
    public partial class ImageThree : UserControl, IImageControl {

        /// <summary>
        /// Shared by every instance; used only to record failures when an image file cannot be
        /// opened.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(ImageThree));

        public static readonly DependencyProperty ImageSource1Property = DependencyProperty.Register("ImageSource1", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ImageSource2Property = DependencyProperty.Register("ImageSource2", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ImageSource3Property = DependencyProperty.Register("ImageSource3", typeof(string), typeof(ImageThree), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to 1 until Reset binds it to the item's No property.
        /// </summary>
        public static readonly DependencyProperty NoProperty = DependencyProperty.Register("No", typeof(int), typeof(ImageThree), new PropertyMetadata(1));

        /// <summary>
        /// Passed to the image picker so it knows which accounts to list; replaced wholesale by
        /// Reset.
        /// </summary>
        private System.Collections.Generic.List<long> accountIds;

        /// <summary>
        /// Public delegate field rather than an event; only the parameterless constructor routes
        /// button clicks to it, through OnReplace.
        /// </summary>
        public System.Action<object, RoutedEventArgs> Replace;

        public event System.Action<IImageControl> DeleteEvent;

        /// <summary>
        /// Receives the control's No value, not the slot number, so a handler cannot tell which of
        /// the three buttons was clicked.
        /// </summary>
        public event System.Action<int> ReplaceEvent;

        public string ImageSource1 {
            get {
                return (string)this.GetValue(ImageThree.ImageSource1Property);
            }
            set {
                this.SetValue(ImageThree.ImageSource1Property, value);
            }
        }

        public string ImageSource2 {
            get {
                return (string)this.GetValue(ImageThree.ImageSource2Property);
            }
            set {
                this.SetValue(ImageThree.ImageSource2Property, value);
            }
        }

        public string ImageSource3 {
            get {
                return (string)this.GetValue(ImageThree.ImageSource3Property);
            }
            set {
                this.SetValue(ImageThree.ImageSource3Property, value);
                // A non-empty path selects the 替换 label and an empty or null one the 添加 label, so
                // the third button's text follows whether that slot is filled.
                JwButton_Replace3.Content = ((!string.IsNullOrEmpty(value)) ? "替换" : "添加");
            }
        }

        public int No {
            get {
                return (int)this.GetValue(ImageThree.NoProperty);
            }
            set {
                this.SetValue(ImageThree.NoProperty, value);
            }
        }

        /// <summary>
        /// Null whenever the DataContext is not an ImageItem, for example before Reset has run.
        /// </summary>
        public ModuleIdeaContentNew.ImageItem ImageItem {
            get {
                return this.DataContext as ModuleIdeaContentNew.ImageItem;
            }
        }

        public ImageThree() {
            // Starts as an empty list so the picker gets a non-null account list even if Reset is
            // never called.
            this.accountIds = new System.Collections.Generic.List<long>();
            this.InitializeComponent();
            // This constructor only forwards replace clicks to the Replace delegate and wires no
            // delete handler, so DeleteEvent is never raised for controls built this way.
            JwButton_Replace1.Click += new System.Windows.RoutedEventHandler(this.OnReplace);
            JwButton_Replace2.Click += new System.Windows.RoutedEventHandler(this.OnReplace);
            JwButton_Replace3.Click += new System.Windows.RoutedEventHandler(this.OnReplace);
            this.Image_Look1.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image_Look_MouseDown);
            this.Image_Look2.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image_Look_MouseDown);
            this.Image_Look3.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image_Look_MouseDown);
        }

        public ImageThree(System.Collections.Generic.List<long> accountIds, ModuleIdeaContentNew.ImageItem imageItem) {
            this.accountIds = new System.Collections.Generic.List<long>();
            this.InitializeComponent();
            // Handlers are wired before Reset, so the bindings that Reset sets up apply to
            // controls whose events are already live.
            this.InitEvents();
            this.Reset(accountIds, imageItem);
        }

        private void InitEvents() {
            this.Image_Delete.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image_Delete_MouseDown);
            JwButton_Replace1.Click += new System.Windows.RoutedEventHandler(this.JwButton_Replace_Click);
            JwButton_Replace2.Click += new System.Windows.RoutedEventHandler(this.JwButton_Replace_Click);
            JwButton_Replace3.Click += new System.Windows.RoutedEventHandler(this.JwButton_Replace_Click);
            this.Image_Look1.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image_Look_MouseDown);
            this.Image_Look2.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image_Look_MouseDown);
            this.Image_Look3.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image_Look_MouseDown);
        }

        /// <summary>
        /// Each preview image keeps its file path in Tag; clicking opens that file with
        /// Process.Start only when the path exists, and any error is logged instead of thrown.
        /// </summary>
        private void Image_Look_MouseDown(object sender, MouseButtonEventArgs e) {
            try {
                System.Windows.Controls.Image image = sender as System.Windows.Controls.Image;
                if (image == null || image.Tag == null || !File.Exists(image.Tag.ToString())) {
                    return;
                }
                Process.Start(image.Tag.ToString());
            }
            catch (Exception ex) {
                Log.Error("Failed to open image", ex);
            }
        }

        /// <summary>
        /// The button's Tag names the slot ("1", "2" or "3"); a missing Tag ends the click without
        /// doing anything.
        /// </summary>
        private void JwButton_Replace_Click(object sender, RoutedEventArgs e) {
            Prilarix.Control.JwButton button = sender as Prilarix.Control.JwButton;
            if (button == null || button.Tag == null) {
                return;
            }
            string text = button.Tag.ToString();
            if (text == null) {
                return;
            }
            // A subscriber takes over entirely: the built-in picker is not shown and the item is
            // left unchanged.
            if (this.ReplaceEvent != null) {
                this.ReplaceEvent?.Invoke(this.No);
                return;
            }
            ModuleIdeaContentNew.ImageItem material = this.DataContext as ModuleIdeaContentNew.ImageItem;
            if (material == null) {
                return;
            }
            // Fixed 600 by 500 dialog; the picker is asked for 150 by 100 thumbnails and limited
            // to one selection.
            ModuleImageSelector moduleImageSelector = new ModuleImageSelector {
                Width = 600.0,
                Height = 500.0
            };
            moduleImageSelector.SetAccounts(this.accountIds, new System.Collections.Generic.List<QuaveNor.Thumbnail.Size>
            {
                new QuaveNor.Thumbnail.Size(150, 100)
            });
            moduleImageSelector.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            // A cancelled or closed dialog returns false and leaves the item as it was.
            if (!ShellWindow.PopupShowDialog("选择图片", moduleImageSelector, Window.GetWindow(this))) {
                return;
            }
            System.Collections.Generic.List<ImageSelectorItem> list = moduleImageSelector.Result.Data;
            // A null or empty result changes nothing; only the first entry is used, and a Tag
            // other than 1, 2 or 3 matches no case and is ignored.
            if (list != null && list.Count > 0) {
                switch (text) {
                    case "1":
                        // The new image and its name go into the item, not into this control; the
                        // ImageSource bindings set in Reset read from the item's Image1 to Image3.
                        material.Image1 = list[0].Image;
                        material.image1Name = list[0].ImageName;
                        break;
                    case "2":
                        material.Image2 = list[0].Image;
                        material.image2Name = list[0].ImageName;
                        break;
                    case "3":
                        material.Image3 = list[0].Image;
                        material.image3Name = list[0].ImageName;
                        break;
                }
            }
        }

        private void OnReplace(object sender, RoutedEventArgs e) {
            if (this.Replace != null) {
                this.Replace(sender, e);
            }
        }

        private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e) {
            // Copying the event to a local first means a handler removed between the null check
            // and the call cannot cause a null reference.
            System.Action<IImageControl> deleteEvent = this.DeleteEvent;
            if (deleteEvent != null) {
                deleteEvent(this);
            }
        }

        /// <summary>
        /// Must run before replace clicks can reach the picker, because JwButton_Replace_Click
        /// reads the item from the DataContext set here.
        /// </summary>
        public void Reset(System.Collections.Generic.List<long> accountIds, ModuleIdeaContentNew.ImageItem material) {
            this.accountIds = accountIds;
            this.DataContext = material;
            // These bindings use the DataContext just set, so each property follows the item's No,
            // Image1, Image2 and Image3 values.
            this.SetBinding(ImageThree.NoProperty, "No");
            this.SetBinding(ImageThree.ImageSource1Property, "Image1");
            this.SetBinding(ImageThree.ImageSource2Property, "Image2");
            this.SetBinding(ImageThree.ImageSource3Property, "Image3");
            // One converter instance, given both labels, is shared by all three button bindings.
            StringToImageReplaceText converter = new StringToImageReplaceText("添加", "替换");
            ((FrameworkElement)this.JwButton_Replace1).SetBinding(ContentProperty, (BindingBase)new Binding {
                ElementName = "ImageThree_Default",
                Path = new PropertyPath("ImageSource1"),
                Converter = converter
            });
            ((FrameworkElement)this.JwButton_Replace2).SetBinding(ContentProperty, (BindingBase)new Binding {
                ElementName = "ImageThree_Default",
                Path = new PropertyPath("ImageSource2"),
                Converter = converter
            });
            ((FrameworkElement)this.JwButton_Replace3).SetBinding(ContentProperty, (BindingBase)new Binding {
                ElementName = "ImageThree_Default",
                Path = new PropertyPath("ImageSource3"),
                Converter = converter
            });
        }
    }
}
