/*
 * Lets the user pick an image file, shows it as a thumbnail and displays three caller-supplied
 * text values. The static constructor registers three string dependency properties, and each one's
 * change callback copies its new value into a matching Run in the markup. Clicking the select
 * button opens a file dialog, stores the chosen path in a private field and loads that file into
 * the Image element. GetPath hands that stored path back to the caller. Errors during selection or
 * loading are logged instead of being thrown.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.Baidu.Feed.Client.Controls.Custom
{
    /// <summary>
    /// JwImageSelector.xaml 的交互逻辑
    /// </summary>
    public partial class JwImageSelector : UserControl
    {
        /// <summary>
        /// Shared logger for the click handler and the dialog helper, which record exceptions here
        /// instead of letting them reach the UI.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(JwImageSelector));

        public static readonly DependencyProperty MeasureProperty;


        public string Measure
        {
            get { return (string)GetValue(MeasureProperty); }
            set { SetValue(MeasureProperty, value); }
        }

        private static void MeasurePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwImageSelector aJwImageSelector = d as JwImageSelector;
            // NewValue is null when the property is cleared or set to null, and Convert.ToString
            // then yields an empty string; d is always a JwImageSelector because the property is
            // registered on that type.
            aJwImageSelector.Run_Measure.Text = System.Convert.ToString(e.NewValue);
        }

        public static readonly DependencyProperty SizeProperty;

        public string Size
        {
            get { return (string)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        private static void SizePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwImageSelector aJwImageSelector = d as JwImageSelector;
            // Same pattern as Measure: a null new value becomes an empty string in the Run.
            aJwImageSelector.Run_Size.Text = System.Convert.ToString(e.NewValue);
        }

        public static readonly DependencyProperty FormatProperty;

        public string Format
        {
            get { return (string)GetValue(FormatProperty); }
            set { SetValue(FormatProperty, value); }
        }

        private static void FormatPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwImageSelector aJwImageSelector = d as JwImageSelector;
            aJwImageSelector.Run_Format.Text = System.Convert.ToString(e.NewValue);
        }


        static JwImageSelector()
        {
            // Each PropertyMetadata carries only a change callback, so the default value is null.
            // The Runs are not touched until a value is first set.
            MeasureProperty = DependencyProperty.Register("Measure", typeof(string), typeof(JwImageSelector), new PropertyMetadata(new PropertyChangedCallback(MeasurePropertyChangedCallback)));
            SizeProperty = DependencyProperty.Register("Size", typeof(string), typeof(JwImageSelector), new PropertyMetadata(new PropertyChangedCallback(SizePropertyChangedCallback)));
            FormatProperty = DependencyProperty.Register("Format", typeof(string), typeof(JwImageSelector), new PropertyMetadata(new PropertyChangedCallback(FormatPropertyChangedCallback)));
        }

        public JwImageSelector()
        {
            InitializeComponent();
            this.JwButton_Img1Select.Click += new RoutedEventHandler(this.JwButton_Img1Select_Click);        }

        //图片路径
        private string mImagPath0;


        //选择图片按钮被点击
        private void JwButton_Img1Select_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                string aPath = SelectImgPath();
                // The field is overwritten even when the dialog is cancelled, so a cancel discards
                // the previous selection.
                mImagPath0 = aPath;
                //清空
                this.Image1.Source = null;

                //显示图片缩略图
                if (!string.IsNullOrEmpty(aPath))
                {
                    // If creating the bitmap throws, the exception is logged and the image stays
                    // cleared, but the field already holds the new path.
                    this.Image1.Source = new BitmapImage(new Uri(aPath, UriKind.RelativeOrAbsolute));
                }
            }
            catch (Exception ex)
            {
                log.Error("失败：BaiduFeed.CreativeUpload.JwButton_Img1Select_Click", ex);
            }
        }

        //选择图片完整路径
        private string SelectImgPath()
        {
            try
            {
                string aPath = "";
                OpenFileDialog aDialog = new OpenFileDialog();
                aDialog.DereferenceLinks = false;
                aDialog.RestoreDirectory = true;
                aDialog.DefaultExt = ".jpeg";
                aDialog.Filter = "图片(*.jpg,*jpeg,*.png,*.bmp,*.gif)|*.jpg;*jpeg;*.png;*.bmp;*.gif;";
                aDialog.RestoreDirectory = true;
                // ShowDialog returns a nullable bool, so both false and null count as a cancel and
                // yield an empty path.
                if (aDialog.ShowDialog() == true)
                {
                    aPath = aDialog.FileName;
                }
                else
                {
                    aPath = "";
                }
                return aPath;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Returning an empty string makes a dialog failure look like a cancel to the click
                // handler.
                return "";
            }
        }

        public string GetPath()
        {
            // Null until the button is first clicked, empty after a cancel or a dialog failure,
            // and otherwise the full path of the chosen file.
            return mImagPath0;
        }
    }
}
