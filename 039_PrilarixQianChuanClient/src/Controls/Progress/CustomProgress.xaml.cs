/*
 * Shows a popup that tracks a running task: a progress bar, success and failure counts, and a
 * button that opens the error file. The ReportProgress overloads and TaskCompletedEvent marshal
 * their UI changes through InvokeHelper.BeginInvoke, so they can be called from worker threads.
 * TaskCompletedEvent stores the file path and table name that the button's click handler later
 * reads. Until it runs, the path is empty and clicking shows the warning. The popup's result is
 * always Result.Success().
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls.Progress
{
    /// <summary>
    /// CustomProgress.xaml 的交互逻辑
    /// </summary>
    public partial class CustomProgress : UserControlPopup, IResultFilter<string>
    {
        public Result<string> Result { get; set; } = new Result<string>();
        private string downFilePath = string.Empty;
        private string StatisticalTableName = string.Empty;

        public Result<string> GetValue()
        {
            return Result.Success();
        }

        public void SetValue(string data)
        {

        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// A non-empty successTip replaces the default label text next to the success count, and an
        /// empty one leaves it as is.
        /// </summary>
        public CustomProgress(string successTip = "")
        {
            InitializeComponent();
            InitializeEvent();
            this.ButtonBar = false;
            if (!string.IsNullOrEmpty(successTip))
            {
                TextBlock_Success_Tip.Text = successTip;
            }
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitializeEvent()
        {
            Button_LookError.Click += (a, b) =>
            {
                try
                {
                    // The click is tracked with the table name from TaskCompletedEvent, which is
                    // empty before the task completes.
                    TrackingManager.ClickAsync(ETrackCode.TrackCode, 2007000L, "查看错误信息", StatisticalTableName);
                    if (!string.IsNullOrEmpty(downFilePath) && File.Exists(downFilePath))
                    {
                        // Opens the file with the program the system associates with it.
                        System.Diagnostics.Process.Start(downFilePath);
                    }
                    else
                    {
                        InvokeHelper.Invoke(() =>
                        {
                            MessageHelper.Warning("查看错误信息", "无法查看错误信息，文件被占用或不存在", false);
                        });
                    }
                }
                catch (Exception ex)
                {
                    UCLog.Error("查看错误信息", ex);
                    // Errors from the tracking call or from opening the file are logged and shown
                    // as the same warning.
                    MessageHelper.Warning("查看错误信息", "无法查看错误信息，文件被占用或不存在", false);
                }
            };
        }

        /// <summary>
        /// 上报进度
        /// </summary>
        /// <param name="progress"></param>
        public void ReportProgress(int progress)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                CProgressBar_Default.Value = progress;

            });
        }

        public void ReportProgress(int progress, int allProgress)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                CProgressBar_Default.Value = progress;
                CProgressBar_Default.Maximum = allProgress;

            });
        }

        public void ReportProgress(int progress, int allProgress, int succ)
        {
            // Clamps succ to between 0 and progress, and the rest of progress counts as failed.
            // Example: progress 10 with succ 12 gives 10 and 0, and succ -3 gives 0 and 10.
            if (succ > progress)
            {
                succ = progress;// 不允许成功次数 大于任务总数
            }
            else if (succ < 0)
            {
                succ = 0;// 不允许成功次数 小于0
            }
            var fail = progress - succ;
            InvokeHelper.BeginInvoke(() =>
            {
                TextBlock_Success.Text = succ.ToString();
                TextBlock_Fail.Text = fail.ToString();

                CProgressBar_Default.Value = progress;
                CProgressBar_Default.Maximum = allProgress;

            });
        }

        /// <summary>
        /// 任务完成
        /// </summary>
        internal void TaskCompletedEvent(int successCount, int failedCount, string DownFilePath, string tableName, string tip = "")
        {
            // A negative failure count is shown as 0, and the success count is left as passed in.
            if (failedCount < 0)
            {
                failedCount = 0;
                successCount = successCount - failedCount;
            }

            this.downFilePath = DownFilePath;
            this.StatisticalTableName = tableName;
            InvokeHelper.BeginInvoke(() =>
            {
                // Fills the bar to its current Maximum whatever progress was last reported.
                CProgressBar_Default.Value = CProgressBar_Default.Maximum;

                Image_Publish_Ok.Visibility = Visibility.Visible;
                TextBlock_Tip.Text = string.IsNullOrEmpty(tip) ? "操作已完成" : tip;
                TextBlock_Success.Text = successCount.ToString();
                TextBlock_Fail.Text = failedCount.ToString();
                // With failures, the button opens the error file. With none but a custom tip, the
                // same button is relabelled as a details link to the file.
                if (failedCount > 0)
                {
                    Button_LookError.Visibility = Visibility.Visible;
                }
                else if (!string.IsNullOrEmpty(tip))
                {
                    Button_LookError.Content = "详情";
                    Button_LookError.Visibility = Visibility.Visible;
                }
            }, this);
        }

        /// <summary>
        /// 任务异常
        /// </summary>
        public void TaskException()
        {
            // Uses the synchronous Invoke, unlike the progress methods, so the red error text is
            // set before this returns.
            InvokeHelper.Invoke(() =>
            {
                TextBlock_Tip.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                TextBlock_Tip.Text = "未知异常,请重试";
            });
        }
    }
}
