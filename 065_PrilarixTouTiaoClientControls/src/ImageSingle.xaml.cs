/*
 * A WPF user control that shows one image slot of a material item, offering delete, replace and
 * open-file actions. Reset sets the account list and the bound ImageItem as DataContext, then
 * binds ImageSource and No to the item's Image1 and No. Clicking replace either hands the slot
 * number to a ReplaceEvent subscriber or opens a single-selection image picker filtered by sizes
 * chosen from the material type. The picker's first pick is written back onto the item. Delete is
 * only reported through DeleteEvent; the owner decides what to remove.
 */
using Prilarix.Login.V4;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using static Prilarix.TouTiao.Client.Controls.Modules.ModuleIdeaContentNew;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 图片选择控件
    /// </summary>
    public partial class ImageSingle : UserControl, IImageControl
    {
        /// <summary>
        /// Raised with this control when the delete image is pressed; the control does not remove
        /// itself.
        /// </summary>
        public event Action<IImageControl> DeleteEvent;

        /// <summary>
        /// Receives No when replace is clicked; having any subscriber skips the built-in picker
        /// entirely.
        /// </summary>
        public event Action<int> ReplaceEvent;

        /// <summary>
        /// Starts empty and is replaced by reference in Reset; handed to the picker to choose whose
        /// images are listed.
        /// </summary>
        List<long> accountIds = new List<long>();

        public static readonly DependencyProperty ImageSourceProperty =
           DependencyProperty.Register("ImageSource", typeof(string), typeof(ImageSingle), new PropertyMetadata(string.Empty));
        public string ImageSource
        {
            get { return (string)GetValue(ImageSourceProperty); }
            // Bindings write the dependency property directly without calling this setter, so the
            // button text here only follows direct assignments; Reset also binds the button
            // content through a converter.
            set
            {
                SetValue(ImageSourceProperty, value);
                JwButton_Replace.Content = string.IsNullOrEmpty(value) ? "选择图片" : "替换";
            }
        }

        /// <summary>
        /// Defaults to 1 and is bound to the item's No in Reset.
        /// </summary>
        public static readonly DependencyProperty NoProperty =
           DependencyProperty.Register("No", typeof(int), typeof(ImageSingle), new PropertyMetadata(1));
        public int No
        {
            get { return (int)GetValue(NoProperty); }
            set { SetValue(NoProperty, value); }
        }

        /// <summary>
        /// Null until Reset or a parent sets a DataContext of type ImageItem.
        /// </summary>
        public ImageItem ImageItem
        {
            get
            {
                return this.DataContext as ImageItem;
            }
        }

        /// <summary>
        /// Leaves DataContext unset, so replace does nothing unless ReplaceEvent has a subscriber
        /// or Reset is called later.
        /// </summary>
        public ImageSingle()
        {          
            InitializeComponent();
            InitEvent();
        }

        public ImageSingle(List<long> accountIds, ImageItem material)
        {           
            InitializeComponent();
            InitEvent();

            Reset(accountIds, material);
        }

        private void InitEvent()
        {
            this.Image_Delete.MouseDown += ImageDelete_MouseDown;
            this.JwButton_Replace.Click += JwButton_Replace_Click;
            this.Image_Type.MouseDown += Image_Type_MouseDown;
        }

        private void JwButton_Replace_Click(object sender, RoutedEventArgs e)
        {
            // An external handler takes over the whole replace flow, so the local picker and item
            // update are skipped.
            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(No);              
                return;
            }

            ImageItem material = this.DataContext as ImageItem;
            if (material == null)
            {
                return;
            }
            // Allowed sizes per material type, e.g. a group image accepts 456x300 or 1368x900;
            // MATERIAL_RIIBONVIDEO and any unlisted type leave the list empty.
            List<Size> sizes = new List<Size>();
            switch (material._style)
            {
                case EMaterialType1.MATERIAL_VIDEO: //视频
                    sizes.Add(new Size() {  Width=1280, Height=720});
                    sizes.Add(new Size() { Width = 2560, Height = 1440 });
                    break;
                case EMaterialType1.MATERIAL_GROUP_IMG://组图
                    sizes.Add(new Size() { Width = 456, Height = 300 });
                    sizes.Add(new Size() { Width = 1368, Height = 900 });
                    break;
                case EMaterialType1.MATERIAL_HTML_CONTENT: //信息流视频
                    sizes.Add(new Size() { Width = 690, Height = 388 });
                    break;
                case EMaterialType1.MATERIAL_VIDEO_VERTICAL://竖版视频
                    sizes.Add(new Size() { Width = 1080, Height = 1920 });
                    sizes.Add(new Size() { Width = 2160, Height = 3840 });
                    break;
                case EMaterialType1.MATERIAL_SINGLE_IMG: //单图 
                    sizes.Add(new Size() { Width = 720, Height = 1280 });
                    sizes.Add(new Size() { Width = 1440, Height = 2560 });
                    break;
                case EMaterialType1.MATERIAL_RIIBONVIDEO:
                    break;
            }

            ModuleImageSelector moduleImageSelector = new ModuleImageSelector() { Width = 600, Height = 500 };
            moduleImageSelector.SetAccounts(this.accountIds, sizes);
            // Only one image is accepted, matching the single Image1 slot.
            moduleImageSelector.ListView_ImageList.SelectionMode = SelectionMode.Single;
            // A cancelled or closed dialog leaves the item unchanged.
            if (!ShellWindow.PopupShowDialog("选择图片", moduleImageSelector, Window.GetWindow(this)))
            {
                return;
            }

            List<ImageSelectorItem> result = moduleImageSelector.Result.Data;
            if (result != null && result.Count > 0)
            {
                // Updates the bound item rather than the control; ImageSource follows Image1
                // through the binding made in Reset.
                material.Image1 = result[0].Image;
                material.image1Name = result[0].ImageName;
            }
        }

        private void ImageDelete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DeleteEvent?.Invoke(this);
        }

        /// <summary>
        /// 打开图片文件
        /// </summary>
        private void Image_Type_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Image img = sender as Image;
                // Tag is expected to hold a local file path; a missing tag or file is ignored
                // silently.
                if (img == null || img.Tag == null || !System.IO.File.Exists(img.Tag.ToString()))
                {
                    return;
                }
                // Opens the file with the shell's default handler; failures are logged, not
                // rethrown.
                Process.Start(img.Tag.ToString());
            }
            catch (Exception ex)
            {
                Log.Error("打开图片所在文件夹", ex);
            }
        }

        /// <summary>
        /// Can be called again to rebind the control to another item; the account list is kept by
        /// reference, not copied.
        /// </summary>
        public void Reset(List<long> accountIds, ImageItem material)
        {
            this.accountIds = accountIds;
            this.DataContext = material;

            this.SetBinding(ImageSourceProperty, new Binding("Image1"));
            this.SetBinding(NoProperty, new Binding("No"));
            // Switches the button text between the two captions depending on whether ImageSource
            // is empty, read from the element named ImageSingle_Default.
            this.JwButton_Replace.SetBinding(Prilarix.Control.JwButton.ContentProperty, new Binding()
            {
                ElementName = "ImageSingle_Default",
                Path = new PropertyPath("ImageSource"),
                Converter = new Prilarix.KuaiShou.Client.Converter.StringToImageReplaceText("选择图片", "替换")
            });
        }
    }
}
