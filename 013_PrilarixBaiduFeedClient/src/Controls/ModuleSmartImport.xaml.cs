/*
 * Lets the user choose a CSV file and hands it on as a string result. The select button's handler
 * stores the chosen path in _FilePath and shows it in the text box. ResultFilter and GetValue
 * later check that path, failing when it is empty or no file exists there and succeeding with it
 * otherwise. A hyperlink handler records a tracking click, then copies a template CSV from the
 * Template folder to a place the user picks. Errors in both handlers are logged, not rethrown.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleSmartImport.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSmartImport: IResultFilter<string>
    {
        string _FilePath;
        Result<string> _Result;
        public Result<string> Result
        {
            get
            {
                return _Result;
            }
            private set
            {
                _Result = value;
            }
        }

        public ModuleSmartImport()
        {
            Result = new Result<string>();

            InitializeComponent();
            // initUI must run after InitializeComponent, because the button and hyperlink it
            // subscribes to are created there.
            initUI();
        }

        private void initUI()
        {
            JwButton_Select.Click += JwButton_Select_Click;
            HyperLink_Download.Click += HyperLink_Download_Click;
        }

        private void HyperLink_Download_Click(object sender, RoutedEventArgs e)
        {
            //埋点
            TrackingManager.ClickAsync(ETrackCode.模板下载, (long)ETrackSubCode.批量上传中影模板_模板下载, Properties.Resources.TrackForm_SmartImport, "");

            try
            {
                // This path is resolved against the process's current directory, so the template
                // is found only when the app starts from a folder that contains Template.
                string oldTemplagePath = System.IO.Path.Combine(Environment.CurrentDirectory, "Template", "新建-批量上传模板.csv");
                if(!File.Exists(oldTemplagePath))
                {
                    JwMessageBox.Show(Properties.Resources.NotSupportJingXuanTip);
                    return;
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = "新建-批量上传模板.csv";
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "中影智匹模板文件|*.csv";
                // ShowDialog returns a nullable bool, so only an explicit false (cancel) stops
                // here.
                if (saveFileDialog.ShowDialog() == false)
                    return;

                // Passing true lets the copy overwrite a file already at the chosen path.
                File.Copy(oldTemplagePath, saveFileDialog.FileName, true);
            }
            catch (Exception ex)
            {
                // Failures from the dialog or the copy are only logged, and the user sees no
                // message.
                LogService.TextLogger.Error("模块批量处理的模板下载", ex);
            }
        }

        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DefaultExt = ".csv";
                openFileDialog.Filter = "中影智匹模板文件|*.csv";
                if (openFileDialog.ShowDialog() == false)
                    return;

                // _FilePath changes only when the dialog is confirmed, so cancelling keeps the
                // earlier choice.
                _FilePath = openFileDialog.FileName;
                JwTextBox_FilePath.Text = _FilePath;
            }
            catch (Exception ex)
            {
                LogService.TextLogger.Error("智匹上传的", ex);
            }
        }

        /// <summary>
        /// This exposes the same validation as GetValue through the IResult return type.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string> GetValue()
        {
            // The checks run at call time, in order: an empty path fails first, then a missing
            // file. A file deleted after it was selected therefore fails with FileNotExist.
            if (string.IsNullOrEmpty(_FilePath))
                return Result.Fail(Properties.Resources.NotEmpty);
            else if (!File.Exists(_FilePath))
                return Result.Fail(Properties.Resources.FileNotExist);

            return Result.Success(_FilePath);
        }

        public void SetValue(string data)
        {
            
        }
    }
}
