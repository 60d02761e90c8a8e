/*
 * Tracks a ProgressGroup run in a popup, showing a progress bar, success and failure counts, and a
 * button that opens the result log. Each constructor subscribes progress, completion and log-write
 * callbacks on the group, starts the log with column titles, and attaches EndTask to any child
 * progress keyed "SubmitTask"; EndTask supplies the task total that success counts are derived
 * from. Each row the group writes to the log is counted as a failure, and a few distinct reasons
 * are kept. On completion, a run with no failures closes the popup with true; otherwise Result
 * becomes a failure carrying the joined reasons. The log path and final display are then set
 * through SetTaskResult, and every UI change is marshalled through InvokeHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Common;
using System.IO;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 进度条
    /// </summary>
    public partial class TaskProgress : UserControlPopup, IResultFilter<string>
    {

        /// <summary>
        /// Set by SetTaskResult; the view-log button opens it only when it is non-empty and the
        /// file exists.
        /// </summary>
        string LogPath = string.Empty; //任务结果文件路径
        /// <summary>
        /// Sent as the tracking label when the view-log button is clicked; SetTaskResult overwrites
        /// it with its fail argument.
        /// </summary>
        string aFlag = string.Empty;//埋点事件标记
                                    /// <summary>
                                    /// 构造进度
                                    /// </summary>
                                    /// <param name="progressGroup"></param>
        public TaskProgress(ProgressGroup progressGroup, string sucessTip = "", string aflag = "")
        {
            InitializeComponent();
            Init_Event();
            // An empty tip keeps the text the markup already gives.
            if (!string.IsNullOrEmpty(sucessTip))
            {
                TextBlock_Success_Tip.Text = sucessTip;
            }
            aFlag = aflag;
            //事件处理
            this.progressGroup = progressGroup;
            progressGroup.ProgressCallback += Progress_ProgressCallback;
            progressGroup.CompleteCallback += Progress_CompleteCallback;

            // Starts the log with five columns; each row written later passes through
            // progressGroup_WriteLogCallback.
            progressGroup.StartLog("进度", "成功", "失败", "失败原因", "任务编号");
            progressGroup.WriteLogCallback += progressGroup_WriteLogCallback;

            this.ButtonBar = false;
            // Iterates a snapshot of the children; without a "SubmitTask" child taskTotal stays 0
            // and the success count shows 0.
            foreach (var childProgress in progressGroup.ToArray())
            {
                if ("SubmitTask".Equals(childProgress.Key))
                {
                    childProgress.CompleteCallback += EndTask;
                }
            }
        }

        /// <summary>
        /// Joined with ";" by GetValue; only reasons first seen while failCount is at most 5 are
        /// kept.
        /// </summary>
        List<string> failReasons = new List<string>();//失败原因
        int failCount = 0;//失败总数
        int succCount = 0;//成功总数
        int taskTotal = 0;//任务总数
        ProgressGroup progressGroup = null;
        /// <summary>
        /// Positions in the log title of the columns whose values are joined into a row's dedupe
        /// key.
        /// </summary>
        List<int> logIndex = new List<int>();//日志中要索引的列
        int totalCount = 0;//日志列数
        //结果
        Result<string> result = new Result<string>();
        /// <summary>
        /// Lets repeated rows for the same record count as one failure.
        /// </summary>
        HashSet<string> failKeys = new HashSet<string>();//已计入失败的记录

        public TaskProgress(ProgressGroup progressGroup, List<string> logTitle, List<string> index)
        {
            InitializeComponent();
            Init_Event();

            //事件处理
            this.progressGroup = progressGroup;
            progressGroup.ProgressCallback += Progress_ProgressCallback1;
            progressGroup.CompleteCallback += Progress_CompleteCallback;
            if (logTitle == null || logTitle.Count == 0)
            {
                logTitle = new List<string> { "进度", "成功", "失败", "失败原因", "任务编号" };
            }
            // The last column, at index totalCount - 1, is read as the failure reason.
            totalCount = logTitle.Count;
            // A null index keys rows on the "进度" column alone; an empty list gives every row the
            // key "", so at most one failure is counted.
            if (index == null)
            {
                index = new List<string> { "进度" };
            }

            foreach (var item in index)
            {
                logIndex.Add(logTitle.IndexOf(item));
            }

            progressGroup.StartLog(logTitle.ToArray());
            progressGroup.WriteLogCallback += ProgressGroup_WriteLogCallback;

            this.ButtonBar = false;
            foreach (var childProgress in progressGroup.ToArray())
            {
                if ("SubmitTask".Equals(childProgress.Key))
                {
                    childProgress.CompleteCallback += EndTask;
                }
            }
        }

        private void EndTask(ProgressNotice a)
        {
            // Tag is either a number or an object array whose first element is the total; for
            // example Tag = {10, x} gives 10, and with 3 failures the success text shows 7.
            taskTotal = MyConvert.ToInt(a.Tag, 0);
            if (taskTotal == 0)//兼容历史代码
            {
                object[] objs = a.Tag as object[];
                if (objs != null && objs.Length >= 2)
                {
                    taskTotal = MyConvert.ToInt(objs[0], 0);
                }
            }
            int succ = taskTotal > 0 ? taskTotal - failCount : 0;
            // BeginInvoke queues the UI update without blocking the calling thread.
            InvokeHelper.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = a.ProgressValue;
                this.ProgressBar_Default.Maximum = a.ProgressTotal;
                this.TextBlock_Success.Text = succ.ToString();
                this.TextBlock_Fail.Text = failCount.ToString();
            });
        }

        //任务结束日志
        private void Progress_CompleteCallback(ProgressNotice a)
        {
            // With no failures, the synchronous Invoke sets the bar and closes the popup with
            // true; otherwise Result is set so the caller sees the reasons.
            if (failCount <= 0)
            {
                InvokeHelper.Invoke(() =>
                {
                    this.ProgressBar_Default.Value = a.ProgressValue;
                    this.Close(true);
                });
            }
            else
            {
                //更新结果
                this.Result = GetValue();
            }
            // Runs in both cases; passing "" as fail also clears aFlag.
            string temp = progressGroup.GetLogPath();
            SetTaskResult(temp, "", "");
        }
        //进度
        private void Progress_ProgressCallback(ProgressNotice a)
        {
            // Success is derived rather than counted: 0 until EndTask supplies a total, then the
            // total minus failures.
            int succ = taskTotal > 0 ? taskTotal - failCount : 0;
            InvokeHelper.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = a.ProgressValue;
                this.ProgressBar_Default.Maximum = a.ProgressTotal;
                this.TextBlock_Success.Text = succ.ToString();
                this.TextBlock_Fail.Text = failCount.ToString();
            });
        }

        /// <summary>
        /// 任务失败日志回调
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        string[] progressGroup_WriteLogCallback(params string[] values)
        {
            // In this mode every written row is a failure; values[4] is taken as its reason, and
            // reasons from the sixth failure on are dropped.
            failCount += 1;
            if (failCount <= 5 && values.Length > 4 && !string.IsNullOrEmpty(values[4]) && !failReasons.Contains(values[4]))
            {
                failReasons.Add(values[4]);
            }
            return values;
        }

        /// <summary>
        /// 自定义日志列的任务失败日志回调
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        string[] ProgressGroup_WriteLogCallback(params string[] values)
        {
            // Null or empty rows are neither counted nor passed on.
            if (values == null || values.Length == 0)
            {
                return null;
            }
            string key = "";
            // For example, logIndex {0, 4} and row {"3", "a", "b", "x", "T1"} build "3_T1_", and
            // TrimEnd gives "3_T1".
            for (int i = 0; i < logIndex.Count; i++)
            {
                key = key + values[logIndex[i]] + "_";
            }
            key = key.TrimEnd('_');
            if (!failKeys.Contains(key))
            {
                failCount += 1;
                failKeys.Add(key);
            }
            // The reason is collected only while failCount is at most 5, and only when it is new.
            if (failCount <= 5 && values.Length > totalCount - 1 && !string.IsNullOrEmpty(values[totalCount - 1]) && !failReasons.Contains(values[totalCount - 1]))
            {
                failReasons.Add(values[totalCount - 1]);
            }
            return values;
        }

        private void Init_Event()
        {
            this.Button_LookError.Click += Button_LookError_Click;
        }

        private void Button_LookError_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked before the file is opened.
                TrackingManager.ClickAsync(ETrackCode.BisClient, 2007001, "查看日志详情", aFlag);   //统计计算数据
                if (!string.IsNullOrEmpty(LogPath) && File.Exists(LogPath))
                {
                    // Opens the file with the application associated with its type.
                    System.Diagnostics.Process.Start(LogPath);
                }
                else
                {
                    Prilarix.Baidu.Feed.Client.Common.MessageBoxHelper.ShowMessageBox("打开日志文件失败", "提示");
                }
            }
            catch (Exception ex)
            {
                // Any error while opening is logged and shown with the same message as a missing
                // file.
                LogHelper.Error("查看日志文件错误", ex);
                Prilarix.Baidu.Feed.Client.Common.MessageBoxHelper.ShowMessageBox("打开日志文件失败", "提示");
            }
        }

        /// <summary>
        /// 报告进度
        /// </summary>
        /// <param name="progress"></param>
        public void ReportProgress(double progress)
        {
            // Only the value changes; Maximum keeps whatever the last notice set.
            InvokeHelper.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = progress;
            });
        }
        /// <summary>
        /// 设置任务结果和失败原因日志文件
        /// </summary>
        /// <param name="path">结果文件的路径</param>
        /// <param name="fail">失败原因</param>
        /// <param name="tip">失败提示</param>
        internal void SetTaskResult(string path, string fail, string tip = "")
        {
            LogPath = path;
            aFlag = fail;
            InvokeHelper.BeginInvoke(() =>
            {
                //进度至100%
                this.ProgressBar_Default.Value =  this.ProgressBar_Default.Maximum;
                // Also sets the bar to its maximum, so the display reads complete whatever the
                // last reported value was.
                this.Image_Publish_Ok.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Text = string.IsNullOrEmpty(tip) ? "导出完成" : tip;
                // Without a known total the success text keeps its last value.
                if (taskTotal > 0)
                {
                    this.TextBlock_Success.Text = (taskTotal - failCount).ToString();
                }
                this.TextBlock_Fail.Text = failCount.ToString();
                // The button appears when there are failures, or, with no failures, when a tip is
                // given, relabelled for errors.
                if (failCount > 0)
                {
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
                else if (!string.IsNullOrEmpty(tip))
                {
                    this.Button_LookError.Content = "查看错误";
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
            });
        }

        #region 外部接口
        /// <summary>
        /// 结果
        /// </summary>
        public Result<string> Result
        {
            get { return result; }
            private set { result = value; }
        }

        /// <summary>
        /// Recomputes the outcome from failCount on each call.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 返回结果，确认过程
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            // The outcome depends only on failCount: zero is success, otherwise a failure carrying
            // the reasons joined by ";".
            if (failCount <= 0)
            {
                return this.Result.Success();
            }
            else
            {
                string reasons = string.Join(";", failReasons.ToArray());
                return this.Result.Fail(reasons);
            }
        }

        /// <summary>
        /// The value is ignored.
        /// </summary>
        public void SetValue(string value)
        {
        }
        /// <summary>
        /// Static, so one lock is shared by all instances; it guards only ReportValue's updates.
        /// </summary>
        private static readonly object obj = new object();
        public void ReportValue(int _successed, int _erro)
        {

            lock (obj)
            {
                succCount += _successed;
                failCount += _erro;
            }
        }
        //处理只有处理成功的数量的进度
        private void Progress_ProgressCallback1(ProgressNotice a)
        {
            // The notice's Value is added as a count of successes; -1 adds nothing, so Values 5, 3
            // and -1 give 8.
            succCount += MyConvert.ToInt(a.Value, 0) == -1 ? 0 : MyConvert.ToInt(a.Value, 0);
            InvokeHelper.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = a.ProgressValue;
                this.ProgressBar_Default.Maximum = a.ProgressTotal;
                this.TextBlock_Success.Text = succCount.ToString();
                this.TextBlock_Fail.Text = failCount.ToString();
            });

        }



        #endregion

    }
}
