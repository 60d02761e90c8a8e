/*
 * Shows one numbered image slot in WPF with add/replace, delete and open-file actions, and also
 * provides a converter that picks one of two texts depending on whether a value is empty. Reset or
 * SetValue loads an ImageSelectorItem into DataContext, ImageSource and No. The replace button
 * either raises ReplaceEvent with No or, when nothing is subscribed, opens a selection dialog
 * built by GetModels and hands the chosen items to UpdataImage. Property-changed callbacks toggle
 * the delete, label and tip elements, and SetStyle presets them.
 */
using static QuaveNor.Ellanix.Account;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Prilarix.ExControl
{
    public partial class ExImageItemPro : UserControl, IImageControl
    {
        /// <summary>
        /// Used only to record failures when opening the image file from the type icon.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(typeof(ExImageItemPro));
        /// <summary>
        /// Changed only by SetValue, and only when an account id is passed.
        /// </summary>
        private long _RObotAccoutId = 0;
        private long _DataAccountId = 0;
        public static Func<List<AccItem>> GetAccs;
        /// <summary>
        /// Builds the dialog content for the current item; the replace flow reads its Result.Data
        /// after the dialog closes.
        /// </summary>
        public Func<ImageSelectorItem, ExTemplateImages> GetModels;
        public Action<ImageSelectorItem, List<ImageSelectorItem>> UpdataImage;
        public event Action<IImageControl> DeleteEvent;
        /// <summary>
        /// When this has a subscriber, the replace button raises it with No and skips the built-in
        /// dialog entirely.
        /// </summary>
        public event Action<int> ReplaceEvent;
        /// <summary>
        /// Bindings and styles write this property through the dependency system and skip the CLR
        /// setter below, so the button caption follows only changes made through that setter or
        /// Reset.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(
             "ImageSource", typeof(string), typeof(ExImageItemPro), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImageSource
        {
            get { return (string)GetValue(ImageSourceProperty); }
            set
            {
                SetValue(ImageSourceProperty, value);
                // A null or empty path shows the add caption; any other path shows the replace
                // caption.
                this.JwButton_Replace.Content = string.IsNullOrEmpty(value) ? "添加" : "替换";
            }
        }

        public static readonly DependencyProperty NoProperty = DependencyProperty.Register(
            "No", typeof(int), typeof(ExImageItemPro), new PropertyMetadata(1));

        /// <summary>
        /// 编号
        /// </summary>
        public int No
        {
            get { return (int)GetValue(NoProperty); }
            set { SetValue(NoProperty, value); }
        }

        /// <summary>
        /// With no default given the value starts at false, and the callback runs only on an actual
        /// change, so until set to true the delete image keeps its XAML visibility.
        /// </summary>
        public static readonly DependencyProperty ShowDeleteProperty = DependencyProperty.Register(
           "ShowDelete", typeof(bool), typeof(ExImageItemPro), new PropertyMetadata((c, e) =>
           {
               if (c is not ExImageItemPro ExImageItem)
                   return;

               ExImageItem.Image_Delete.Visibility = ExImageItem.ShowDelete ? Visibility.Visible : Visibility.Collapsed;
           }));

        /// <summary>
        /// 是否显示删除按钮
        /// </summary>
        public bool ShowDelete
        {
            get { return (bool)GetValue(ShowDeleteProperty); }
            set { SetValue(ShowDeleteProperty, value); }
        }


        /// <summary>
        /// A null or empty tip collapses the tip grid and leaves the old text in place; otherwise
        /// the grid is shown and the text copied.
        /// </summary>
        public static readonly DependencyProperty TipProperty = DependencyProperty.Register(
           "Tip", typeof(string), typeof(ExImageItemPro), new PropertyMetadata((c, e) =>
           {
               if (c is not ExImageItemPro ExImageItem)
                   return;

               if (string.IsNullOrEmpty(ExImageItem.Tip))
               {
                   ExImageItem.Grid_Tip.Visibility = Visibility.Collapsed;
                   return;
               }

               ExImageItem.Grid_Tip.Visibility = Visibility.Visible;
               ExImageItem.TextBlock_Tip.Text = ExImageItem.Tip;
           }));



        public static readonly DependencyProperty ShowLabelProperty = DependencyProperty.Register(
           "ShowLabel", typeof(bool), typeof(ExImageItemPro), new PropertyMetadata((c, e) =>
           {
               if (c is not ExImageItemPro ExImageItem)
                   return;

               // Same pattern as ShowDelete: the label is collapsed whenever the new value is
               // false.
               ExImageItem.Label_Status.Visibility = ExImageItem.ShowLabel ? Visibility.Visible : Visibility.Collapsed;
           }));


        /// <summary>
        /// 是否显示标签
        /// </summary>
        public bool ShowLabel
        {
            get { return (bool)GetValue(ShowLabelProperty); }
            set { SetValue(ShowLabelProperty, value); }
        }

        public string Tip
        {
            get { return (string)GetValue(TipProperty); }
            set { SetValue(TipProperty, value); }
        }

        /// <summary>
        /// TypeQueue hides delete and label by assigning the properties so their own callbacks
        /// update the elements; NoTip clears Tip, whose callback collapses the tip grid; any other
        /// style changes nothing.
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty = DependencyProperty.Register(
           "SetStyle", typeof(EImageStyle), typeof(ExImageItemPro), new PropertyMetadata((c, e) =>
           {
               if (c is not ExImageItemPro ExImageItem)
                   return;

               switch (ExImageItem.SetStyle)
               {
                   case EImageStyle.TypeQueue:
                       ExImageItem.ShowDelete = false;
                       ExImageItem.ShowLabel = false;
                       break;
                   case EImageStyle.NoTip:
                       ExImageItem.Tip = "";
                       break;
               }
           }));


        public EImageStyle SetStyle
        {
            get { return (EImageStyle)GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }




        /// <summary>
        /// 图片数据
        /// </summary>
        public ImageSelectorItem ImageItem
        {
            get { return new ImageSelectorItem(); }
        }

        public ExImageItemPro()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the named elements exist
            // only once the XAML is loaded.
            Init();
        }

        private void Init()
        {
            this.Image_Delete.MouseDown += Image_Delete_MouseDown;
            this.JwButton_Replace.Click += JwButton_Replace_Click;
            this.Image_Type.MouseDown += Image_Type_MouseDown;
        }

        private void JwButton_Replace_Click(object c, RoutedEventArgs e)
        {
            if (this.ReplaceEvent != null)
            {
                this.ReplaceEvent?.Invoke(No);
                return;
            }

            // Without an ImageSelectorItem context, which Reset supplies, the built-in flow does
            // nothing.
            if (this.DataContext is not ImageSelectorItem material)
                return;

            var filter = this.GetModels?.Invoke(material);
            var isOk = ShellWindow.PopupShowDialog("选择图片", filter, Window.GetWindow(this));
            if (isOk == false)
                return;

            var data = filter.Result.Data;
            // A null or empty selection leaves the item untouched and UpdataImage is not called.
            if (data == null || data.Count <= 0)
                return;

            this.UpdataImage?.Invoke(material, data);
        }

        private void Image_Delete_MouseDown(object c, MouseButtonEventArgs e)
        {
            this.DeleteEvent?.Invoke(this);
        }

        private void Image_Type_MouseDown(object c, MouseButtonEventArgs e)
        {
            try
            {
                // The image's Tag is treated as a file path; only an existing file is opened, with
                // the system's default handler.
                if (c is not Image image || image.Tag == null || !File.Exists(image.Tag.ToString()))
                    return;

                System.Diagnostics.Process.Start(image.Tag.ToString());
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed so a bad file cannot break the UI.
                logger.Error("打开图片显示图片失败！", ex);
            }

        }

        /// <summary>
        /// 通过文件路径重置
        /// </summary>
        /// <param name="material"></param>
        public void Reset(ImageSelectorItem material)
        {
            // A null item is ignored and the control keeps its previous content.
            if (material == null)
                return;

            this.DataContext = material;
            this.ImageSource = material.Image;
            this.No = material.Id;
            this.JwButton_Replace.Content = string.IsNullOrEmpty(material.Image) ? "添加" : "替换";
        }

        /// <summary>
        /// 通过图片数据 设置图片
        /// </summary>
        /// <param name="aModel"></param>
        public void SetValue(ImageSelectorItem aModel, long? aAccId = null)
        {
            // A null aAccId keeps whatever account id was stored before.
            this.Reset(aModel);

            if (aAccId.HasValue)
            {
                _RObotAccoutId = aAccId.Value;
            }
        }

        /// <summary>
        /// 获取图片文件路径
        /// </summary>
        /// <returns></returns>
        public string GetValue()
        {
            // After Reset this is the item's Image path, unless ImageSource was changed since.
            return this.ImageSource;
        }
    }

    /// <summary>
    /// Being its own MarkupExtension lets XAML create it inline with the two texts as constructor
    /// arguments; for example, null or "" gives Text1 and "a.png" gives Text2.
    /// </summary>
    public class StringToImageReplaceText : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        public StringToImageReplaceText(string text1, string text2)
        {
            Text1 = text1;
            Text2 = text2;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        private string Text1;
        private string Text2;
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return Text1;
            }
            else
            {
                return Text2;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Applies the same empty/non-empty mapping in the reverse direction.
            return Convert(value, targetType, parameter, culture);
        }
    }
}
