/*
 * Popup progress dialog that worker code drives through the ReportProgress overloads and closes
 * out with Finish or TaskException. The overloads move the progress bar, and the three-argument
 * one also fills the success and fail counters, deriving the fail count from the progress. Finish
 * stores two paths that the look-error button uses later: it opens the first and passes the second
 * to the tracking click. As a result filter it reports success with no data.
 */
using Prilarix.Control;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;


namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// CustomProgress.xaml 的交互逻辑
    /// </summary>
    public partial class CustomProgress : UserControlPopup, IResultFilter<string>
    {
        //成功列表文件
        private string logFilePath = string.Empty;

        /// <summary>
        /// 失败日志
        /// </summary>
        private string errFilePath = string.Empty;

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<string> Result { get; set; } = new Result<string>();

        /// <summary>
        /// 说明：自动点击确定
        /// </summary>
        public override IResult ResultFilter()
        {
            // The confirm result comes from GetValue, so it always carries success whatever
            // happened during the task.
            return GetValue();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public Result<string> GetValue()
        {
            // Each call sets State to Success and Data to default(string), which is null,
            // discarding any data set on Result earlier.
            return this.Result.Success();
        }

        /// <summary>
        /// Accepts and ignores the data; nothing reads it.
        /// </summary>
        public void SetValue(string data) { }

        /// <summary>
        /// 进度条
        /// </summary>
        /// <param name="sucessTip"></param>
        public CustomProgress(string sucessTip = "")
        {
            InitializeComponent();
            //注册events
            OnEvents();

            ButtonBar = false;
            // An empty or null tip keeps the success text from the markup.
            if (!string.IsNullOrEmpty(sucessTip))
            {
                TextBlock_Success_Tip.Text = sucessTip;
            }
        }
        private void OnEvents()
        {
            Button_LookError.Click += B_Click;
        }
        private void B_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The tracking call comes before the file check, so it is made even when the file
                // is missing.
                TrackingManager.ClickAsync(ETrackCode.Publish, 2007000, "", errFilePath);
                // logFilePath stays empty until Finish runs, so clicking before then shows the
                // message below.
                if (!string.IsNullOrEmpty(logFilePath) && File.Exists(logFilePath))
                {
                    Process.Start(logFilePath);
                }
                else
                {
                    this.Invoke(() => Common.MessageBoxHelper.ShowMessage(string.Empty, "文件不存在", false));
                }
            }
            catch (Exception ex)
            {
                // A missing file and a failure while opening it end in the same "file not found"
                // message; only the failure is logged.
                Logger.Error("打开Excel文件失败", ex);
                this.Invoke(() => Common.MessageBoxHelper.ShowMessage(string.Empty, "文件不存在", false));
            }
        }

        /// <summary>
        /// 进度
        /// </summary>
        /// <param name="progress">当前进度</param>
        public void ReportProgress(int progress)
        {
            // The value is set inside BeginInvoke, the same route the other overloads and Finish
            // use.
            this.BeginInvoke(() => ProgressBar_Default.Value = Convert.ToInt32(progress));
        }

        /// <summary>
        /// 说明：进度
        /// </summary>
        /// <param name="progress">当前进度</param>
        /// <param name="allProgress">总进度</param>
        public void ReportProgress(int progress, int allProgress)
        {
            this.BeginInvoke(new Action(() =>
            {
                ProgressBar_Default.Value = Convert.ToInt32(progress);
                ProgressBar_Default.Maximum = Convert.ToInt32(allProgress);
            }));
        }

        /// <summary>
        /// 说明：进度
        /// </summary>
        /// <param name="progress">当前进度</param>
        /// <param name="allProgress">总进度</param>
        public void ReportProgress(int progress, int allProgress, int succ)
        {
            this.BeginInvoke(new Action(() =>
            {
                // succ is clamped into 0..progress, so the fail count is never negative. For
                // example, progress 10 with succ 12 shows 10 and 0, and with succ -3 it shows 0
                // and 10.
                var fail = 0;
                //判断成功数量
                if (succ > progress)
                {
                    succ = progress;
                }
                else if (succ < 0)
                {
                    succ = 0;
                }
                fail = progress - succ;
                TextBlock_Success.Text = succ.ToString();
                TextBlock_Fail.Text = fail.ToString();
                ProgressBar_Default.Value = Convert.ToInt32(progress);
                ProgressBar_Default.Maximum = Convert.ToInt32(allProgress);
            }));
        }

        /// <summary>
        /// 完成进度
        /// </summary>
        /// <param name="sucessCount">成功数量</param>
        /// <param name="failedCount">失败数量</param>
        /// <param name="tip">提示</param>
        /// <param name="logFileName">日志文件名</param>
        /// <param name="logFileSubPath">文件存放目录，相对路径，例如：/Log/Text</param>
        internal void Finish(int sucessCount, int failedCount, string logFileName, string logFileSubPath, string tip = "")
        {
            // Only a negative fail count is changed, to 0; the success count is shown as passed
            // in.
            if (failedCount < 0)
            {
                failedCount = 0;
                sucessCount = sucessCount - failedCount;
            }
            // These fields are read later by the look-error handler: logFilePath is the file it
            // opens and errFilePath goes to the tracking call.
            logFilePath = logFileName;
            errFilePath = logFileSubPath;
            this.BeginInvoke(() =>
            {
                // Fills the bar to its current Maximum, whatever value was last reported.
                ProgressBar_Default.Value = ProgressBar_Default.Maximum;

                Image_Publish_Ok.Visibility = Visibility.Visible;
                TextBlock_Tip.Text = string.IsNullOrEmpty(tip) ? "文件生成成功" : tip;
                TextBlock_Success.Text = sucessCount.ToString();
                TextBlock_Fail.Text = failedCount.ToString();
                // The button appears when there are failures, or when a custom tip was given, in
                // which case it is relabelled. Otherwise its visibility is left as it was.
                if (failedCount > 0)
                {
                    Button_LookError.Visibility = Visibility.Visible;
                }
                else if (!string.IsNullOrEmpty(tip))
                {
                    Button_LookError.Content = "文件生成成功";
                    Button_LookError.Visibility = Visibility.Visible;
                }
            });
        }

        /// <summary>
        /// Marks the tip in opaque red without touching the bar or the counters.
        /// </summary>
        public void TaskException()
        {
            this.Invoke(() =>
            {
                TextBlock_Tip.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                TextBlock_Tip.Text = "任务异常";
            });
        }
    }
}
