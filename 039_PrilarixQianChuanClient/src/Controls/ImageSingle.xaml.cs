/*
 * A WPF control that shows one image item from its DataContext. It lets the user delete the item,
 * replace it, or open its file. Deleting raises DeleteEvent. Replacing goes to ReplaceEvent if
 * anything subscribes, and otherwise opens a modal picker, then writes the picked image and a
 * style derived from its aspect ratio back into the ImageItem. Reset must run before the picker is
 * useful, since it supplies the account list and sets up the bindings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using Prilarix.Control;
using Prilarix.Common;
using QuaveNor.Feed.Qianchuan;
using File = System.IO.File;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Client.Converter;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.Qianchuan;
using System.Collections.Concurrent;
using System.Diagnostics;
using Image = System.Windows.Controls.Image;
using EMaterialType1 = QuaveNor.EMaterialType1;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// ImageSingle.xaml 的交互逻辑
    /// </summary>
    public partial class ImageSingle : UserControl, IImageControl
    {
        #region 业务变量

        /// <summary>
        /// Account ids passed to the image picker; Reset replaces this with the caller's list
        /// rather than copying it.
        /// </summary>
        private List<long> accountIds;

        public event Action<IImageControl> DeleteEvent;

        /// <summary>
        /// Carries the control's No value so a handler knows which slot asked for a replacement.
        /// </summary>
        public event Action<int> ReplaceEvent;

        #endregion

        #region 属性

        #region ImageSource
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(string), typeof(ImageSingle), new PropertyMetadata(string.Empty));

        public string ImageSource
        {
            get { return (string)GetValue(ImageSourceProperty); }
            // WPF bindings write through SetValue and skip this setter, so this caption update
            // only happens when code assigns ImageSource directly; the bound case is handled by
            // the converter binding in Reset.
            set
            {
                SetValue(ImageSourceProperty, value);
                JwButton_Replace.Content = string.IsNullOrEmpty(value) ? "选择图片" : "替换图片";
            }
        }
        #endregion

        #region No

        public static readonly DependencyProperty NoProperty =
            DependencyProperty.Register("No", typeof(int), typeof(ImageSingle), new PropertyMetadata(1));

        public int No
        {
            get { return (int)GetValue(NoProperty); }
            set { SetValue(NoProperty, value); }
        }
        #endregion

        /// <summary>
        /// 素材信息
        /// </summary>
        public ImageItem ImageItem
        {
            get
            {
                // Yields null whenever DataContext is not an ImageItem, for example before Reset
                // has run.
                ImageItem item = this.DataContext as ImageItem;
                return item;
            }
        }
        #endregion

        #region Construct

        public ImageSingle()
        {
            accountIds = new List<long>();
            this.InitializeComponent();
            this.InitEvent();
        }

        public ImageSingle(List<long> accountIds, ImageItem material)
        {
            // Starts with an empty list so the field is set even if Reset throws; Reset then
            // replaces it with the given list.
            this.accountIds = new List<long>();
            this.InitializeComponent();
            this.InitEvent();
            Reset(accountIds, material);
        }

        #endregion

        #region 数据处理

        private void InitEvent()
        {
            //删除图片
            Image_Delete.MouseDown += new MouseButtonEventHandler(Image_Delete_MouseDown);
            //替换图片
            JwButton_Replace.Click += new RoutedEventHandler(JwButton_Replace_Click);
            Image_Type.MouseDown += new MouseButtonEventHandler(Image_Type_MouseDown);
        }

        private void JwButton_Replace_Click(object sender, RoutedEventArgs e)
        {
            //有替换事件则交由外部处理，否则弹窗选择图片
            if (ReplaceEvent != null)
            {
                ReplaceEvent?.Invoke(No);
                return;
            }

            var Image = this.DataContext as ImageItem;
            if (Image == null)
                return;

            // An empty size list is passed to the picker as given.
            List<Size> sizes = new List<Size>();
            ModuleImageSelector ModuleImageSelector = new ModuleImageSelector()
            {
                Width = 600,
                Height = 500
            };
            ModuleImageSelector.SetAccounts(accountIds, sizes);
            ModuleImageSelector.ListView_ImageList.SelectionMode = SelectionMode.Single;

            // Modal dialog; the result is read only when it returns true.
            var bResult = ShellWindow.PopupShowDialog("图片选择", ModuleImageSelector, Window.GetWindow(this));
            if (bResult)
            {
                var imageList = ModuleImageSelector.Result.Data;
                // Only the first entry is used, matching the single-selection mode set above.
                if (imageList != null && imageList.Count > 0)
                {
                    #region 根据宽高比处理图片样式
                    // A taller-than-wide image becomes Story; a square image, or a wide one
                    // matching neither ratio below, keeps its previous _style.
                    if (imageList[0].Height > imageList[0].Width)
                    {
                        Image._style = EMaterialType1.Story;
                    }
                    if (imageList[0].Height < imageList[0].Width)
                    {
                        // The ratio is rounded to two decimals before the exact comparison; e.g.
                        // 1280x720 gives 1.7777…, which rounds to 1.78 and matches the second
                        // check, not this one.
                        if (Math.Round((double)imageList[0].Width / (double)imageList[0].Height, 2) == 1.52)
                        {
                            Image._style = EMaterialType1.Feeds横版壁纸图片;
                        }
                        if (Math.Round((double)imageList[0].Width / (double)imageList[0].Height, 2) == 1.78)
                        {
                            Image._style = EMaterialType1.Feeds竖版壁纸图片;
                        }
                    }
                    #endregion
                    // Image data and name are written straight into the DataContext item, so
                    // bindings on it pick up the change.
                    Image.Image1 = imageList[0].Image;
                    Image.image1Name = imageList[0].ImageName;
                }
            }
        }

        private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DeleteEvent?.Invoke(this);
        }

        private void Image_Type_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var resultImageItem = sender as Image;

                if (resultImageItem == null)
                {
                    return;
                }

                // Tag is expected to hold a file path; a missing Tag or a path that does not exist
                // returns without doing anything.
                if (resultImageItem.Tag == null || !File.Exists(resultImageItem.Tag.ToString()))
                {
                    return;
                }

                // Starts a process with the file path as its target; any exception is caught and
                // logged instead of reaching the UI.
                var startInfo = new System.Diagnostics.ProcessStartInfo(resultImageItem.Tag.ToString());
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                APIClient.GetInstance().logger.Error($"图片打开报错", ex);
            }
        }
        #endregion

        #region UI方法
        //重新更新控件显示
        public void Reset(List<long> accountIds, ImageItem material)
        {
            this.accountIds = accountIds;
            this.DataContext = material;

            // These bindings resolve against the DataContext just assigned, reading its _image and
            // No members.
            this.SetBinding(ImageSourceProperty, "_image");
            this.SetBinding(NoProperty, "No");
            // Button text follows ImageSource through the converter, which is given the
            // empty-source and non-empty-source captions in that order.
            this.JwButton_Replace.SetBinding(Button.ContentProperty,
                new Binding()
                {
                    ElementName = "ImageSingle_Default",
                    Path = new PropertyPath("ImageSource"),
                    Converter = new StringToImageReplaceText("选择图片", "替换图片")
                });
        }
        #endregion
    }
}
