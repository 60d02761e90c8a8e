/*
 * Shows a popup that tracks a ProgressGroup run, counts successes and failures, and offers the
 * run's log afterwards. The constructor subscribes to the group's progress, completion and
 * log-writing callbacks. It also subscribes to the completion of each SaveModelData item, which
 * supplies the total count through its Tag. Every log write counts as a failure, and its text
 * column feeds the error list. When the group completes, the popup closes at once if nothing
 * failed; otherwise it stores a failed Result and shows the final summary with a button to open
 * the log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// TaskProgress.xaml 的交互逻辑
    /// </summary>
    public partial class TaskProgress : UserControlPopup, IResultFilter<string>
    {
        private string m_logPath = string.Empty;
        private string m_flag = string.Empty;
        /// <summary>
        /// Distinct error texts taken from the first five failed log rows; GetValue joins them with
        /// semicolons.
        /// </summary>
        private List<string> m_errors = new List<string>();
        private int m_failCount = 0;
        /// <summary>
        /// Total item count reported by the SaveModelData step; while it is zero, the success
        /// figure stays at zero.
        /// </summary>
        private int m_totalCount = 0;
        private ProgressGroup m_progressGroup = null;
        private Result<string> m_result = new Result<string>();

        public TaskProgress(ProgressGroup progressGroup, string sucessTip = "", string aflag = "")
        {
            InitializeComponent();

            //查看日志
            this.Button_LookError.Click += Button_LookError_OnClick;
            if (!string.IsNullOrEmpty(sucessTip))
            {
                this.TextBlock_Success_Tip.Text = sucessTip;
            }
            m_flag = aflag;

            this.m_progressGroup = progressGroup;

            progressGroup.ProgressCallback += ProgressGroup_ProgressCallback;
            progressGroup.CompleteCallback += ProgressGroup_CompleteCallback;
            // The fifth column, "text", is index 4 in the values that
            // ProgressGroup_WriteLogCallback reads as the error message.
            progressGroup.StartLog("tip", "time", "adGroupId","keywordid","text");


            progressGroup.WriteLogCallback += ProgressGroup_WriteLogCallback;
            this.ButtonBar = false;// 隐藏底部按钮栏
            // Only items whose Key equals ProgressType.SaveModelData report the total count, so
            // only they get Progress_CompleteCallback.
            foreach (IProgress progress in progressGroup.ToArray())
            {
                if (ProgressType.SaveModelData.Equals(progress.Key))
                {
                    progress.CompleteCallback += Progress_CompleteCallback;
                }
            }
        }

        private void Progress_CompleteCallback(ProgressNotice progress)
        {
            // Tag is converted to an int, falling back to 0 when it cannot be read; for example, a
            // Tag of 20 with 3 failures shows 17 successes and 3 failures.
            m_totalCount = Prilarix.Common.MyConvert.ToInt(progress.Tag, 0);
            // succCount is computed here, while the fail text inside the delegate reads
            // m_failCount when the delegate runs.
            var succCount = m_totalCount > 0 ? m_totalCount - m_failCount : 0;
            InvokeHelper.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = progress.ProgressValue;
                this.ProgressBar_Default.Maximum = progress.ProgressTotal;
                this.TextBlock_Success.Text = succCount.ToString();
                this.TextBlock_Fail.Text = m_failCount.ToString();
            }, this, true);
        }

        private void ProgressGroup_CompleteCallback(ProgressNotice progress)
        {
            // With no failures the popup closes itself, and ProgressReportWithInfo below still
            // runs afterwards.
            if (m_failCount <= 0)
            {
                InvokeHelper.Invoke(() =>
                {
                    this.ProgressBar_Default.Value = progress.ProgressValue;
                    this.Close(true);
                }, null, true);
            }
            else
            {
                // Result is replaced only when something failed; otherwise it keeps the instance
                // created with the control.
                this.Result = GetValue();
            }
            string logPath = this.m_progressGroup.GetLogPath();
            // Passes an empty flag and tip, so m_flag is overwritten with an empty string and the
            // tip falls back to the default completion text.
            ProgressReportWithInfo(logPath, "", "");
        }

        private void ProgressGroup_ProgressCallback(ProgressNotice progress)
        {
            var succCount = m_totalCount > 0 ? m_totalCount - m_failCount : 0;
            InvokeHelper.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = progress.ProgressValue;
                this.ProgressBar_Default.Maximum = progress.ProgressTotal;
                this.TextBlock_Success.Text = succCount.ToString();
                this.TextBlock_Fail.Text = m_failCount.ToString();
            }, this, true);
        }

        /// <summary>
        /// 处理错误的委托 write log 输出错误
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private string[] ProgressGroup_WriteLogCallback(params string[] values)
        {
            // Every row written to the log counts as one failure, whatever its content.
            m_failCount++;
            // Example: rows with texts X, X, Y, Z, W, V keep X, Y, Z, W, because the second X is a
            // duplicate and the sixth row is past the limit of five.
            if (m_failCount <= 5 && values.Length > 4 && !string.IsNullOrEmpty(values[4]) && !m_errors.Contains(values[4]))
            {
                m_errors.Add(values[4]);
            }
            return values;
        }

        private void Button_LookError_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Other, 2007001, "版本添加_日志查看", this.m_flag);
                // The log path is set only by ProgressReportWithInfo, so before completion this
                // branch shows the message instead.
                if (!string.IsNullOrEmpty(m_logPath) && System.IO.File.Exists(m_logPath))
                {
                    // Process.Start with a file path opens the file in the program the shell
                    // associates with its type.
                    System.Diagnostics.Process.Start(m_logPath);
                }
                else
                {
                    MessagePopup.ShowClewInfo("暂无可制作的关键词！", "日志查询", false);
                }
            }
            catch (Exception ex)
            {
                Prilarix.Data.Core.Logger.Log4net.Error("查看日志", ex);
                MessagePopup.ShowClewInfo("暂无可制作的关键词！", "日志查询", false);
            }
        }
        /// <summary>
        /// 进度值
        /// </summary>
        /// <param name="progress">进度值</param>
        public void ReportProgress(double progress)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = progress;
            }, this, true);
        }
        /// <summary>
        /// 显示报告进度
        /// </summary>
        /// <param name="logPath">日志路径</param>
        /// <param name="flag">标识</param>
        /// <param name="tip">提示文本,当有提示文本时，不显示失败信息链接</param>
        internal void ProgressReportWithInfo(string logPath, string flag, string tip = "")
        {
            m_logPath = logPath;
            m_flag = flag;
            InvokeHelper.BeginInvoke(() =>
            {
                // Forces the bar to full regardless of the last reported value.
                this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                this.Image_Publish_Ok.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Text = string.IsNullOrEmpty(tip) ? "任务完成" : tip;
                // When no total was reported, the success text keeps whatever the last progress
                // update showed.
                this.TextBlock_Success.Text = (m_totalCount > 0) ? (m_totalCount - m_failCount).ToString() : this.TextBlock_Success.Text;
                this.TextBlock_Fail.Text = m_failCount.ToString();
                // Failures take precedence and keep the button's existing label; only without
                // failures does a non-empty tip relabel it.
                if (m_failCount > 0)
                {
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
                else if (!string.IsNullOrEmpty(tip))//提示文本
                {
                    this.Button_LookError.Content = "查看详情";
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
            }, this, true);
        }


        #region IResultFilter

        public Result<string> Result
        {
            get { return m_result; }
            private set { m_result = value; }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string> GetValue()
        {
            // Success depends only on the failure count; with failures but no collected texts, the
            // failure message is an empty string.
            if (m_failCount <= 0)
            {
                return Result.Success();
            }
            var errorMsg = string.Join(";", m_errors.ToArray());
            return Result.Fail(errorMsg);
        }

        public void SetValue(string value)
        {
        }

        #endregion
    }
}
