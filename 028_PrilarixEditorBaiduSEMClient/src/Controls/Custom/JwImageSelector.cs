/*
 * A user control that lets the user pick a JPEG or PNG file, previews it and keeps its path. The
 * Measure, Size and Format string properties are each copied into a matching text run whenever
 * they change. A click on the select button opens a file dialog, stores the chosen path and loads
 * it into Image1. GetPath then returns that stored path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;


namespace Prilarix.Editor.BaiduSEM.Client.Controls.Custom
{
    /// <summary>
    /// JwImageSelector.xaml 的交互逻辑
    /// </summary>
    public partial class JwImageSelector : UserControl
    {
        /// <summary>
        /// Registers the change callback, so a value set in XAML or by binding reaches Run_Measure
        /// without any code calling the setter; Size and Format follow the same pattern.
        /// </summary>
        public static readonly DependencyProperty MeasureProperty = DependencyProperty.Register("Measure", typeof(string), typeof(JwImageSelector), new PropertyMetadata(MeasureChange));

        public string Measure
        {
            get { return (string)GetValue(MeasureProperty); }
            set { SetValue(MeasureProperty, value); }
        }

        private static void MeasureChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is JwImageSelector t)
            {
                // Convert.ToString turns a null new value into an empty string, so clearing the
                // property blanks the run.
                t.Run_Measure.Text = Convert.ToString(e.NewValue);
            }
        }
        public static readonly DependencyProperty SizeProperty = DependencyProperty.Register("Size", typeof(string), typeof(JwImageSelector), new PropertyMetadata(SizeChange));

        public string Size
        {
            get { return (string)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        private static void SizeChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is JwImageSelector t)
            {
                t.Run_Size.Text = Convert.ToString(e.NewValue);
            }
        }
        public static readonly DependencyProperty FormatProperty = DependencyProperty.Register("Format", typeof(string), typeof(JwImageSelector), new PropertyMetadata(FormatChange));

        public string Format
        {
            get { return (string)GetValue(FormatProperty); }
            set { SetValue(FormatProperty, value); }
        }

        private static void FormatChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is JwImageSelector t)
            {
                t.Run_Format.Text = Convert.ToString(e.NewValue);
            }
        }

        /// <summary>
        /// Null until the first click. Every click overwrites it, and a cancelled dialog stores an
        /// empty string.
        /// </summary>
        private string imgPath;

        public JwImageSelector()
        {
            InitializeComponent();
            JwButton_Img1Select.Click += JwButton_Img1Select_Click;
        }

        private void JwButton_Img1Select_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var p = OpenImgDialog();
                imgPath = p;
                // The preview is cleared first, so a cancel or a failed load leaves no stale
                // image. A load that throws is logged, and imgPath still keeps the path.
                Image1.Source = null;
                if (!string.IsNullOrEmpty(p))
                {
                    Image1.Source = new BitmapImage(new Uri(p, UriKind.RelativeOrAbsolute));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("选择图片失败", ex);
            }
        }

        private string OpenImgDialog()
        {
            try
            {
                string path = "";
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                // With this false, picking a shortcut returns the shortcut file's own path instead
                // of its target.
                openFileDialog.DereferenceLinks = false;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.DefaultExt = ".jpg";
                openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.png)|*.jpg;*.jpeg;*.png";
                openFileDialog.RestoreDirectory = true;
                // ShowDialog returns a nullable bool, and only true counts as a selection.
                if (openFileDialog.ShowDialog() == true)
                {
                    path = openFileDialog.FileName;
                }
                else
                {
                    path = "";
                }
                return path;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                // An error gives an empty path, which the click handler treats like a cancel.
                return "";
            }
        }
        public string GetPath()
        {
            return imgPath;
        }
    }
}
