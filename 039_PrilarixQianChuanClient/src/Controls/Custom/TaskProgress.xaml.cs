/*
 * A popup that shows the progress of a batch task run through a ProgressGroup, counts failed rows
 * and reports the outcome as a Result<string>. The constructors subscribe to the group's progress,
 * completion and log-writing callbacks. Each log row the group writes is treated as a failure: the
 * first constructor counts every row, and the second counts each distinct key built from chosen
 * columns. Up to five distinct descriptions from the failed rows are kept for the failure message.
 * On completion the control closes itself if there were no failures, or otherwise stores a failed
 * result, and then shows the final counts.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.Custom
{
    /// <summary>
    /// TaskProgress.xaml 的交互逻辑
    /// </summary>
    public partial class TaskProgress : UserControlPopup, IResultFilter<string>
    {
        private static readonly ILog _log = LogHelper.Log;

        #region 存储属性
        /// <summary>
        /// File opened by the error button; ShowMessage sets it, and CompleteCallback passes the
        /// group's log path here.
        /// </summary>
        string successPath = string.Empty;

        /// <summary>
        /// Only passed to the tracking call in the click handler.
        /// </summary>
        string errorPath = string.Empty;

        /// <summary>
        /// Distinct error descriptions, added only while _erro is at most 5, then joined by
        /// GetValue into the failure message.
        /// </summary>
        List<string> errToString = new List<string>();
        private int _successed;
        /// <summary>
        /// Failure count, raised by the log callbacks and ReportValue; GetValue, CompleteCallback
        /// and ShowMessage all branch on whether it is above zero.
        /// </summary>
        private int _erro;
        /// <summary>
        /// 总数
        /// </summary>
        private int _total;

        private ProgressGroup _progressGroup;

        /// <summary>
        /// Positions in the log title of the columns that make up the key OnWrite uses to tell
        /// failures apart.
        /// </summary>
        private List<int> _index = new List<int>();

        /// <summary>
        /// Number of title columns; OnWrite reads the last column as the description.
        /// </summary>
        private int _logLength;
        /// <summary>
        /// Keys already counted, so repeated rows for the same key raise _erro only once.
        /// </summary>
        private HashSet<string> dicStr = new HashSet<string>();

        /// <summary>
        /// Replaced by a failed result when the task completes with errors.
        /// </summary>
        private Result<string> _result = new Result<string>();
        #endregion

        #region Ctor       
        /// <summary>
        /// 构造函数
        /// </summary>
        public TaskProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>        
        public TaskProgress(ProgressGroup progressGroup, string sucessTip = "")
        {
            InitializeComponent();
            // Init touches Button_LookError, so it must run after InitializeComponent has created
            // the element.
            Init();
            if (!string.IsNullOrEmpty(sucessTip))
            {
                this.TextBlock_Success_Tip.Text = sucessTip;
            }
            _progressGroup = progressGroup;
            progressGroup.ProgressCallback += (a) => { this.Callback(a); };
            progressGroup.CompleteCallback += (a) => { this.CompleteCallback(a); };
            // The fifth title column is the description, which OnWriteLog reads at index 4.
            progressGroup.StartLog("商品ID", "推广ID", "日预算", "状态", "描述");
            progressGroup.WriteLogCallback += (a) => OnWriteLog(a);
            this.ButtonBar = false;
            // Only the Err_Log item updates _total, from the tag it carries when it completes.
            foreach (var item in progressGroup.ToArray())
            {
                if (ProgressNames.Err_Log.Equals(item.Key))
                {
                    item.CompleteCallback += (a) => UpdateErrorLogTag(a);
                }
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>        
        /// <param name="progressGroup"></param>
        /// <param name="index"></param>
        public TaskProgress(ProgressGroup progressGroup, List<string> logTitle, List<string> index)
        {
            InitializeComponent();
            Init();
            _progressGroup = progressGroup;
            progressGroup.ProgressCallback += (a) => { this.CountCallback(a); };
            progressGroup.CompleteCallback += (a) => { this.CompleteCallback(a); };
            if (logTitle == null || logTitle.Count == 0)
            {
                logTitle = new List<string>() { "商品ID", "推广ID", "日预算", "状态", "描述" };
            }
            _logLength = logTitle.Count;
            // With a null list, rows are keyed by the product ID column alone. An empty list gives
            // every row the key "", so only the first row is counted as a failure.
            if (index == null)
            {
                index = new List<string>() { "商品ID" };
            }
            foreach (var item in index)
            {
                // IndexOf gives -1 for a name that is not in the title list. Such an entry adds an
                // empty part when building the key.
                _index.Add(logTitle.IndexOf(item));
            }
            progressGroup.StartLog(logTitle.ToArray());
            progressGroup.WriteLogCallback += (a) => OnWrite(a);
            this.ButtonBar = false;
            foreach (var item in progressGroup.ToArray())
            {
                if (ProgressNames.Err_Log.Equals(item.Key))
                {
                    item.CompleteCallback += (a) => UpdateErrorLogTag(a);
                }
            }
        }
        /// <summary>
        /// Expects an object[] with at least two items and converts the first to _total, with 0
        /// when it is not a number. The second item is not read here.
        /// </summary>
        private void UpdateErrorLogTag(ProgressNotice progress)
        {
            object[] tag = progress.Tag as object[];
            if (tag != null && tag.Length >= 2)
            {
                _total = MyConvert.ToInt(tag[0], 0);
            }
        }

        #endregion

        #region 事件
        private void Init()
        {
            this.Button_LookError.Click += Button_LookError_Click;
        }

        private void Button_LookError_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Records the click together with errorPath, while the file opened below is
                // successPath.
                TrackingManager.ClickAsync(ETrackCode.点击, 2007000, "查看错误原因", errorPath);
                if (!string.IsNullOrEmpty(successPath) && File.Exists(successPath))
                {
                    Process.Start(successPath);
                }
                else
                {
                    ToastHelper.ShowInformation("暂无有错误信息", ToastType.Info, false);
                }
            }
            catch (Exception ex)
            {
                _log.Error("查看错误日志", ex);
                ToastHelper.ShowInformation("暂无有错误信息", ToastType.Info, false);
            }
        }

        #endregion

        /// <summary>
        /// Posts the update to the UI thread without waiting, so the value may show a little later.
        /// </summary>
        public void ReportProgress(double progress)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = progress;
            });
        }

        /// <summary>
        /// Stores the paths at once and then updates the controls asynchronously on the UI thread.
        /// </summary>
        internal void ShowMessage(string path, string logPath, string tip = "")
        {
            successPath = path;
            errorPath = logPath;
            InvokeHelper.BeginInvoke(() =>
             {
                 this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                 this.Image_Publish_Ok.Visibility = Visibility.Visible;
                 this.TextBlock_Tip.Text = string.IsNullOrEmpty(tip) ? "操作已执行" : tip;
                 // With _total 10 and _erro 3 this shows 7. When _total is 0, the text keeps
                 // whatever the progress callbacks last wrote.
                 if (_total > 0)
                 {
                     TextBlock_Success.Text = (_total - _erro).ToString();
                 }
                 TextBlock_Fail.Text = (_erro).ToString();
                 if (_erro > 0)//处理
                 {
                     this.Button_LookError.Visibility = Visibility.Visible;
                 }
                 else
                 {
                     // Without errors the button appears only when a tip is given, relabeled as a
                     // completion notice. CompleteCallback passes an empty tip, so on that path
                     // the button stays hidden.
                     if (!string.IsNullOrEmpty(tip))
                     {
                         this.Button_LookError.Content = "处理完成";
                         this.Button_LookError.Visibility = Visibility.Visible;
                     }
                 }
             });
        }

        #region
        public Result<string> Result
        {
            get { return _result; }
            private set { _result = value; }
        }

        /// <summary>
        /// Builds the result again from the current counts on each call instead of returning the
        /// stored Result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 返回结果值
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            if (_erro <= 0)
            {
                return Result.Success();
            }
            string msg = string.Join("\r\n", this.errToString.ToArray());
            return Result.Fail(msg);
        }

        /// <summary>
        /// 没用
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(string value)
        {

        }

        /// <summary>
        /// The parameters hide the fields of the same names, so the fields need this. The lock
        /// object is static and is shared by every instance.
        /// </summary>
        public void ReportValue(int _successed, int _erro)
        {
            lock (o)
            {
                this._successed += _successed;
                this._erro += _erro;
            }
        }

        private void Callback(ProgressNotice progress)
        {
            // succCount is computed on the calling thread, but _erro inside the lambda is read
            // when the UI thread runs it.
            int succCount = _total > 0 ? _total - _erro : 0;
            InvokeHelper.BeginInvoke(() =>
            {
                ProgressBar_Default.Value = progress.ProgressValue;
                ProgressBar_Default.Maximum = progress.ProgressTotal;
                TextBlock_Success.Text = succCount.ToString();
                TextBlock_Fail.Text = _erro.ToString();
            });

        }

        private void CountCallback(ProgressNotice progress)
        {
            // A value that cannot be converted counts as 0, and -1 is ignored, so neither one
            // changes _successed.
            int count = MyConvert.ToInt(progress.Value, 0);
            _successed += count == -1 ? 0 : count;
            InvokeHelper.BeginInvoke(() =>
            {
                ProgressBar_Default.Value = progress.ProgressValue;
                ProgressBar_Default.Maximum = progress.ProgressTotal;
                TextBlock_Success.Text = _successed.ToString();
                TextBlock_Fail.Text = _erro.ToString();
            });
        }

        private void CompleteCallback(ProgressNotice progress)
        {
            // With no failures it blocks on the UI thread to show the final value and closes with
            // true. Either way, ShowMessage then runs with the group's log path.
            if (_erro <= 0)
            {

                InvokeHelper.Invoke(() =>
                 {
                     this.ProgressBar_Default.Value = progress.ProgressValue;
                     this.Close(true);
                 });
            }
            else
            {
                Result = GetValue();
            }
            string temp = this._progressGroup.GetLogPath();
            this.ShowMessage(temp, "", "");
        }

        /// <summary>
        /// 实现的log回调日志
        /// </summary>
        /// <param name="values"></param>
        /// 
        private string[] OnWriteLog(params string[] values)
        {
            // Every row counts as one failure, whatever it contains. The values come back
            // unchanged.
            _erro++;
            // Only the first five rows may add a description, and duplicates are skipped, so fewer
            // than five can be kept.
            if (_erro <= 5 && values.Length > 4 && !string.IsNullOrEmpty(values[4]) && !errToString.Contains(values[4]))
            {
                errToString.Add(values[4]);
            }
            return values;
        }

        private string[] OnWrite(params string[] values)
        {
            if (values == null || values.Length == 0)
            {
                return null;
            }
            // With _index [0,2] and values ["A","B","C"] the key is "A_C". If values[2] is "", the
            // key "A_" trims to "A", because TrimEnd drops every trailing underscore.
            string str = "";
            for (int i = 0; i < _index.Count; i++)
            {
                int k = _index[i];
                str += (k >= 0 && k < values.Length ? values[k] : "") + "_";
            }
            str = str.TrimEnd('_');
            if (!dicStr.Contains(str))
            {
                _erro++;
                dicStr.Add(str);
            }
            // Runs for every row, including repeated keys, but only while the distinct-failure
            // count is at most 5.
            if (_erro <= 5 && values.Length > _logLength - 1 && !string.IsNullOrEmpty(values[_logLength - 1]) && !errToString.Contains(values[_logLength - 1]))
            {
                errToString.Add(values[_logLength - 1]);
            }
            return values;
        }

        #endregion

        #region 静态变量
        /// <summary>
        /// One lock for all TaskProgress instances; only ReportValue uses it, and the callbacks
        /// change the counters without it.
        /// </summary>
        private static readonly object o = new object();
        #endregion
    }
}
