/*
 * Displays a ProgressGroup's progress in a popup and turns error log rows into a pass/fail result.
 * The constructor starts the group's log with one of two column sets and subscribes to progress,
 * completion and log-write callbacks. Every logged row passes through
 * ProgressGroupWriteLogCallback, which raises ErroCount and collects distinct error descriptions.
 * On completion the popup closes itself when there are no errors; otherwise it stores a failing
 * result built by GetValue. DataHandler then shows the final counts and lets the error button open
 * the group's log file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// TaskProgress.xaml 的交互逻辑
    /// </summary>
    public partial class TaskProgress : UserControlPopup, IResultFilter<String>
    {
        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="sucessTip">提示语</param>
        public TaskProgress(ProgressGroup progressGroup, String sucessTip = "", bool isEasyCopy = false)
        {
            this.InitializeComponent();
            this.LoadEvent();
            if (!String.IsNullOrEmpty(sucessTip))
            {
                this.TextBlock_Success_Tip.Text = sucessTip;
            }
            this.progressGroup = progressGroup;
            progressGroup.ProgressCallback += ProgressCallback;
            progressGroup.CompleteCallback += CompleteCallback;
            // The header columns depend on isEasyCopy: nine columns for the easy-copy log, five
            // otherwise.
            if (isEasyCopy)
            {
                progressGroup.StartLog("次数",
                    "素材编码",
                    "状态",
                    "素材宝ID",
                    "发送请求的链接",
                    "发送请求的参数",
                    "素材宝状态码",
                    "返回结果",
                    "失败原因");
            }
            else
            {
                progressGroup.StartLog("验证状态",
                    "次数",
                    "正确编码",
                    "返回结果",
                    "失败原因");
            }
            // Each row the group writes is routed through this callback, which counts it as an
            // error and returns the values unchanged.
            progressGroup.WriteLogCallback += ProgressGroupWriteLogCallback;
            this.ButtonBar = false;
            // Only progresses keyed with UploadTaskInfo.KeyProgress get the extra completion
            // handler, which supplies SuccessCountOnlyLoad.
            foreach (IProgress progress in progressGroup.ToArray())
            {
                if (UploadTaskInfo.KeyProgress.Equals(progress.Key))
                {
                    progress.CompleteCallback += OnloadTaskProgresCompleteCallback;
                }
            }
        }
        private void OnloadTaskProgresCompleteCallback(ProgressNotice obj)
        {
            var tags = obj.Tag as Object[];
            // Tag must be an object array with at least two items, and only the first is used.
            // MyConvert.ToInt turns it into a number with a default of 0, so "12" gives 12. A
            // missing or short tag leaves the earlier count unchanged.
            if (tags != null && tags.Length >= 2)
            {
                this.SuccessCountOnlyLoad = MyConvert.ToInt(tags[0], 0);
            }
        }
        private void CompleteCallback(ProgressNotice obj)
        {
            // With no errors, the final value is set and the popup closes with true through a
            // synchronous Invoke. With errors, the popup stays open and the failing result is
            // stored. In both cases DataHandler receives the group's log path as the file the
            // error button opens.
            if (this.ErroCount <= 0)
            {
                InvokeHelper.Invoke(this, () =>
                {
                    this.ProgressBar_Default.Value = obj.ProgressValue;
                    this.Close(true);
                });
            }
            else
            {
                this.Result = this.GetValue();
            }
            String logFilePath = progressGroup.GetLogPath();
            this.DataHandler(logFilePath, "", "");
        }
        private void ProgressCallback(ProgressNotice obj)
        {
            // The count is computed before dispatch and stays 0 until the load progress reports
            // SuccessCountOnlyLoad. For example, 20 loaded items with 3 errors shows 17.
            int successCount = this.SuccessCountOnlyLoad > 0 ? this.SuccessCountOnlyLoad - this.ErroCount : 0;
            InvokeHelper.BeginInvoke(this, () =>
            {
                this.ProgressBar_Default.Value = obj.ProgressValue;
                this.ProgressBar_Default.Maximum = obj.ProgressTotal;
                this.TextBlock_Success.Text = successCount.ToString();
                this.TextBlock_Fail.Text = ErroCount.ToString();
            });
        }

        /// <summary>
        /// For 10-value rows, values[9] names the step. For the two named steps, rows are
        /// de-duplicated by values[1] or values[3], so two rows with the same key under the first
        /// step raise ErroCount only once. Rows for any other step each count. Each distinct
        /// values[8] is kept as a description.
        /// </summary>
        private String[] ProgressGroupWriteLogCallback(params String[] values)
        {
            if (values.Length == 10)
            {
                if ("新增_upload_01_创意".Equals(values[9]))
                {
                    if (!this.EssenceCounts.ContainsKey(values[1]))
                    {
                        this.EssenceCounts[values[1]] = true;
                        this.ErroCount++;
                    }
                }
                else if ("转码_convert_02_转MP4文件第一次".Equals(values[9]))
                {
                    if (!this.EssenceCounts.ContainsKey(values[3]))
                    {
                        this.EssenceCounts[values[3]] = true;
                        this.ErroCount++;
                    }
                }
                else
                {
                    this.ErroCount++;
                }

                if (!this.ErroDataDescs.Contains(values[8]))
                {
                    this.ErroDataDescs.Add(values[8]);
                }
            }
            else
            {
                // Rows of any other length each count as an error. Only while ErroCount is at most
                // 5 is a non-empty, unseen values[4] added, which keeps the joined message short.
                this.ErroCount++;
                if (this.ErroCount <= 5)
                {
                    if (values.Length > 4 && !String.IsNullOrEmpty(values[4]) && !this.ErroDataDescs.Contains(values[4]))
                    {
                        this.ErroDataDescs.Add(values[4]);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// 加载事件
        /// </summary>

        private void LoadEvent()
        {
            this.Button_LookError.Click += this.Button_LookError_Click;
        }

        /// <summary>
        /// 看错误详细
        /// </summary>
        private void Button_LookError_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // logPath is passed only to tracking. The file opened is filePath, launched
                // through Process.Start with its associated program.
                TrackingManager.ClickAsync(ETrackCode.素材按钮点击, 2007000L, "查看错误", logPath);
                if (!String.IsNullOrEmpty(this.filePath) && System.IO.File.Exists(this.filePath))
                {
                    System.Diagnostics.Process.Start(this.filePath);
                }
                else
                {
                    Common.MessageBoxHelper.ShowMessage("暂无错误信息", "如遇更多问题，请联系客服！", false);
                }
            }
            catch (Exception ex)
            {
                Global.Logger.Error("查看错误报告发生异常：", ex);
                Common.MessageBoxHelper.ShowMessage("暂无错误信息", "如遇更多问题，请联系客服！", false);
            }
        }


        #region 动态写进度条
        /// <summary>
        /// 进度报告
        /// </summary>
        /// <param name="progress"></param>
        public void ReportProgress(double progress)
        {
            InvokeHelper.BeginInvoke(this, () => { this.ProgressBar_Default.Value = progress; });
        }
        /// <summary>
        /// 数据处理 
        /// </summary>
        /// <param name="path"></param>
        internal void DataHandler(string path, string logPath, string tip = "")
        {
            // Both paths are stored before dispatching, so the button handler sees them even if
            // the UI update has not run yet.
            this.filePath = path; this.logPath = logPath;
            InvokeHelper.BeginInvoke(this, () =>
            {
                // The bar is forced to its maximum whatever value was last reported.
                this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                this.Image_Publish_Ok.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Text = string.IsNullOrEmpty(tip) ? "任务完成" : tip;
                // The success text is overwritten only when a load count exists. Otherwise it
                // keeps the last value from ProgressCallback.
                if (this.SuccessCountOnlyLoad > 0)
                {
                    this.TextBlock_Success.Text = (this.SuccessCountOnlyLoad - this.ErroCount).ToString();
                }
                this.TextBlock_Fail.Text = this.ErroCount.ToString();
                // Errors reveal the button for the log file. With no errors, a non-empty tip still
                // reveals it under a different caption, with the same file-opening action.
                if (this.ErroCount > 0)
                {
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
                else if (!string.IsNullOrEmpty(tip))
                {
                    this.Button_LookError.Content = "仓位信息";
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
            });
        }
        #endregion

        #region 结果实现

        /// <summary>
        /// 结果
        /// </summary>
        public Result<String> Result
        {
            get
            {
                return result;
            }

            private set
            {
                result = value;
            }
        }
        /// <summary>
        /// 结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <returns></returns>
        public Result<String> GetValue()
        {
            // No errors gives Result.Success(). Otherwise the descriptions are joined with ";"
            // into Result.Fail, so ["a", "b"] becomes "a;b".
            if (this.ErroCount <= 0)
            {
                return this.Result.Success();
            }
            String str = String.Join(";", this.ErroDataDescs.ToArray());
            return this.Result.Fail(str);
        }
        /// <summary>
        /// 设置返回值
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(String value)
        {
        }

        #endregion

        #region 外部回传进度
        /// <summary>
        /// 外部回传进度
        /// </summary>
        /// <param name="_successed"> 成功个数</param>
        /// <param name="_erro">失败个数</param>
        public void ReportValue(int _successed, int _erro)
        {
            // locker is static, so this lock is shared by every instance. Only this method takes
            // it, and it adds the external counts to the running totals.
            lock (locker)
            {
                this.successCount = this.successCount + _successed;
                this.ErroCount = this.ErroCount + _erro;
            }
        }
        #endregion

        #region 全局数据
        private static readonly Object locker = new Object();
        private String filePath = String.Empty;
        private String logPath = String.Empty;
        /// <summary>
        /// 错误描述
        /// </summary>
        private List<String> ErroDataDescs = new List<string>();
        /// <summary>
        /// 成功数量
        /// </summary>
        private int successCount;
        /// <summary>
        /// 错误数量
        /// </summary>
        private int ErroCount;
        /// <summary>
        /// 加载任务进度只有第一步和第三步有成功数量 第2步和第4步是绑定的
        /// </summary>
        private int SuccessCountOnlyLoad;
        /// <summary>
        /// 去重
        /// </summary>
        private ConcurrentDictionary<String, Boolean> EssenceCounts = new ConcurrentDictionary<String, Boolean>();
        /// <summary>
        /// 进度组
        /// </summary>
        private ProgressGroup progressGroup;

        /// <summary>
        /// 结果
        /// </summary>
        private Result<String> result = new Result<String>();
        #endregion
    }
}
