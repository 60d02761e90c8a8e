// Written because the part lacks the progress dialog its export and batch helpers report to: the
// members they call (the tip shown on success, ReportProgress while running, ShowResult at the end).
using System;
using System.Windows;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Progress
{
    /// <summary>
    /// 进度
    /// </summary>
    public partial class CustomProgress : UserControlPopup, IResultFilter<string>
    {
        private readonly string _SucessTip;

        public Result<string> Result { get; private set; } = new Result<string>();

        public CustomProgress(string sucessTip)
        {
            _SucessTip = sucessTip;
            InitializeComponent();
        }

        /// <summary>
        /// 进度: done of total, and how many of them succeeded when the caller counts them.
        /// </summary>
        public void ReportProgress(int done, int total, int? success = null)
        {
            Prilarix.TouTiao.InvokeHelper.BeginInvoke(() =>
            {
                ProgressBar_Main.Maximum = Math.Max(total, 1);
                ProgressBar_Main.Value = Math.Min(done, Math.Max(total, 1));
                TextBlock_Progress.Text = success.HasValue ? $"{done}/{total} ({success.Value})" : $"{done}/{total}";
            }, this);
        }

        /// <summary>
        /// 结果: the success and fail counts, where the result went, and a note.
        /// </summary>
        public void ShowResult(int success, int fail, string path, string title, string note)
        {
            Result.State = fail > 0 ? (success > 0 ? ResultState.PartialFail : ResultState.Fail) : ResultState.Success;
            Result.Data = path;
            Prilarix.TouTiao.InvokeHelper.BeginInvoke(() =>
            {
                ProgressBar_Main.Value = ProgressBar_Main.Maximum;
                TextBlock_Result.Text = $"{title} {_SucessTip} {note}: {success} / {fail}\n{path}";
                TextBlock_Result.Visibility = Visibility.Visible;
            }, this);
        }

        /// <summary>
        /// 结果, under the name the report export calls (ReportMaterialControl).
        /// </summary>
        public void ReportCompleted(int success, int fail, string path, string title, string note) => ShowResult(success, fail, path, title, note);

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
