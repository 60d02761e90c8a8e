// Written because the part lacks the batch progress dialog that CommonHelper's runners show: the members
// they call (the two constructors, ReportValue, Result), in the form of the other clients' TaskProgress:
// it follows the group's progress, closes itself when the group ends in success, and otherwise stays open
// with the failure in Result.
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Custom
{
    /// <summary>
    /// 任务进度
    /// </summary>
    public partial class TaskProgress : UserControlPopup, IResultFilter<string>
    {
        private int _Successed;
        private int _Failed;

        public Result<string> Result { get; private set; } = new Result<string>();

        public TaskProgress(ProgressGroup progressGroup, string sucessTip = "")
        {
            InitializeComponent();
            TextBlock_Success_Tip.Text = sucessTip;
            this.ButtonBar = false;
            progressGroup.ProgressCallback += ProgressCallback;
            progressGroup.CompleteCallback += CompleteCallback;
        }

        /// <summary>
        /// The form with the caller's messages (shown under the bar) and failure log.
        /// </summary>
        public TaskProgress(ProgressGroup progressGroup, List<string> megs, List<string> logFailed) : this(progressGroup, "")
        {
            if (megs != null) TextBlock_Message.Text = string.Join("\n", megs);
            if (logFailed != null && logFailed.Count > 0) Result.State = ResultState.Fail;
        }

        /// <summary>
        /// 一个任务完成: its success and fail counts are added to the shown totals.
        /// </summary>
        public void ReportValue(int successed, int failed)
        {
            lock (this)
            {
                _Successed += successed;
                _Failed += failed;
            }
            Prilarix.TouTiao.InvokeHelper.BeginInvoke(() =>
            {
                TextBlock_Success.Text = _Successed.ToString();
                TextBlock_Fail.Text = _Failed.ToString();
            }, this);
        }

        private void ProgressCallback(ProgressNotice notice)
        {
            Prilarix.TouTiao.InvokeHelper.BeginInvoke(() =>
            {
                ProgressBar_Default.Maximum = notice.ProgressTotal;
                ProgressBar_Default.Value = notice.ProgressValue;
            }, this);
        }

        private void CompleteCallback(ProgressNotice notice)
        {
            if (notice.State == ProgressState.Success && _Failed <= 0 && Result.State == ResultState.Success)
            {
                Prilarix.TouTiao.InvokeHelper.BeginInvoke(() => this.Close(true), this);
                return;
            }
            Result.State = ResultState.Fail;
            this.ButtonBar = true;
        }

        public override IResult ResultFilter()
        {
            return Result;
        }

        public Result<string> GetValue()
        {
            return Result;
        }

        public void SetValue(string data)
        {
            Result.Data = data;
        }
    }
}
