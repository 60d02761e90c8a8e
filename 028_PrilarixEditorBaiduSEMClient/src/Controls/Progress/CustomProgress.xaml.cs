/*
 * A popup that shows the progress of a long operation and, when it ends, its success and failure
 * counts and a button that opens a result file. With the first constructor the caller pushes
 * values through ReportProgress; with the second, a Progress object's callback feeds
 * ReportProgress and closing the popup cancels that Progress while it is running. The
 * ReportExecFinished overloads store the path and tracking mark that Button_LookError_Click later
 * uses, and set the finished flag. IsFinished reads the bound Progress state if there is one,
 * otherwise that flag. UI changes go through InvokeHelper onto the dispatcher.
 */
using Prilarix.Control;
using Prilarix.Common;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    /// <summary>
    /// CustomProgress.xaml 的交互逻辑
    /// </summary>
    public partial class CustomProgress : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Path opened by the look-error button; stays empty until a ReportExecFinished overload
        /// sets it, so an earlier click only shows the not-found toast.
        /// </summary>
        private string openFolder = string.Empty;
        private string markInfoForTrack = string.Empty;

        /// <summary>
        /// Null when the first constructor is used; when set, IsFinished follows its state instead
        /// of bFinished.
        /// </summary>
        private global::Prilarix.Common.Progress ExecProgress = null;
        /// <summary>
        /// Read by IsFinished only when ExecProgress is null; set by the finish and exception
        /// methods.
        /// </summary>
        private bool bFinished = false;

        /// <summary>
        /// Standalone form: no Progress is bound, so the caller must call ReportProgress and a
        /// ReportExecFinished overload itself.
        /// </summary>
        public CustomProgress(string sucessTip="")
        {
            InitializeComponent();
            this.Button_LookError.Click += Button_LookError_Click;

            ButtonBar = false;

            if (!string.IsNullOrEmpty(sucessTip))
            {
                this.TextBlock_Success_Tip.Text = sucessTip;
            }

             
            // With no ExecProgress the close handler does nothing.
            this.CloseCancle += PopupWindow_CloseCancle;
        }

        /// <summary>
        /// Bound form: progress arrives through the callback, and the tip panel stays collapsed
        /// until a finish call passes aShow as true.
        /// </summary>
        public CustomProgress(Prilarix.Common.Progress aProgress,string successTip)
        {
            InitializeComponent();

            this.ExecProgress = aProgress;
            this.ExecProgress.ProgressCallback += ExecProgress_ProgressCallback;

            this.DockPanel_Tip.Visibility = Visibility.Collapsed;

            this.Button_LookError.Click += Button_LookError_Click;

            ButtonBar = false;

            if (!string.IsNullOrEmpty(successTip))
            {
                this.TextBlock_Success_Tip.Text = successTip;
            }

             
            this.CloseCancle += PopupWindow_CloseCancle;
        }


        /// <summary>
        /// Cancels only a Running progress; a suspended or ended one is left as it is.
        /// </summary>
        private void PopupWindow_CloseCancle()
        {
            if (this.ExecProgress != null)
            {
                if (this.ExecProgress.State == global::Prilarix.Common.ProgressState.Running)
                {
                    this.ExecProgress.Cancel();
                }
            }
        }

        /// <summary>
        /// A TotalValue of -1 marks an unknown total, so only the bar value changes and Maximum is
        /// kept; for example Value 30 with TotalValue 120 shows 30 of 120.
        /// </summary>
        private void ExecProgress_ProgressCallback(global::Prilarix.Common.ProgressNotice obj)
        {
            if (obj.TotalValue != -1)
            {
                this.ReportProgress(obj.Value.ToInt(0), obj.TotalValue.ToInt(0));
            }
            else
            {
                this.ReportProgress(obj.Value.ToInt(0));
            }

        }




        /// <summary>
        /// ResultFilter hands back this object marked as success whatever the outcome of the
        /// operation.
        /// </summary>
        public Result<string> Result{  get; set; } = new Result<string>();

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<string> GetValue()
        {
            return this.Result.Success();
        }

        public  void SetValue(string data)
        {
        }


        /// <summary>
        /// Opens the stored path through the shell only when File.Exists is true for it; otherwise,
        /// or on any exception, the same not-found toast is shown.
        /// </summary>
        private void Button_LookError_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked before the path is checked, so it is recorded even when
                // nothing opens.
                TrackingManager.ClickAsync(ETrackCode.打开查询计划文件, 2007000L, "自定义进度控件", this.markInfoForTrack);
                if (!string.IsNullOrEmpty(this.openFolder) && File.Exists(this.openFolder))
                {
                    System.Diagnostics.Process.Start(this.openFolder);
                }
                else
                {
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        Toast.Info("找不到文件路径", "提示");
                    }), null, true, DispatcherPriority.Normal);
                }


            }
            catch (Exception ex)
            {
                // Exceptions from tracking or Process.Start end here and are logged, not rethrown.
                LogHelper.Log.Error("", ex);
                InvokeHelper.Invoke(new Action(() =>
                {
                    Toast.Info("找不到文件路径", "提示");
                }), null, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Queued asynchronously with BeginInvoke; the bar's Maximum is left unchanged.
        /// </summary>
        public void ReportProgress(int progress)
        {
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.ProgressBar_Default.Value = progress;
            }), null, true, DispatcherPriority.Normal);
        }

        public void ReportProgress(int progress, int allProgress)
        {
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.ProgressBar_Default.Value = progress;
                this.ProgressBar_Default.Maximum = allProgress;
            }), null, true, DispatcherPriority.Normal);

            

        }


        /// <summary>
        /// The success count is clamped into the range 0 to progress and the remainder counts as
        /// failures; for example progress 10 with succ 12 shows 10 and 0, and succ -3 shows 0 and
        /// 10.
        /// </summary>
        public void ReportProgress(int progress, int allProgress,int succ)
        {

            int fail = 0;
            

            if (succ>progress)
            {
                succ = progress;
            }
            else if (succ < 0)
            {
                succ = 0;
            }
            fail=  progress - succ;
            
            // The clamped values are computed before queuing, so the lambda captures the final
            // numbers.
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.TextBlock_Success.Text = succ.ToString();
                this.TextBlock_Fail.Text = fail.ToString();

                this.ProgressBar_Default.Value = progress;
                this.ProgressBar_Default.Maximum = allProgress;
            }), null, true, DispatcherPriority.Normal);

        }




        /// <summary>
        /// Leaves ExecProgress untouched; fills the bar to its Maximum and shows the look-error
        /// button when there are failures, or with a fixed label when a tip is given.
        /// </summary>
        internal void ReportExecFinished(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip = "")
        {
            // A negative failure count is shown as 0.
            if (failedCount < 0)
            {
                failedCount = 0;
                sucessCount = sucessCount - failedCount;
            }

            this.openFolder = openFolder;
            this.markInfoForTrack = markInfoForTrack;
            this.bFinished = true;
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                this.Image_Publish_Ok.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Text = string.IsNullOrEmpty(tip) ? "发布" : tip;


                this.TextBlock_Success.Text = sucessCount.ToString();
                this.TextBlock_Fail.Text = failedCount.ToString();

                if (failedCount > 0)
                {
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
                else
                {
                    if (!string.IsNullOrEmpty(tip))
                    {
                        this.Button_LookError.Content = "查看发布计划";
                        this.Button_LookError.Visibility = Visibility.Visible;
                    }

                }
            }), this, true, DispatcherPriority.Normal);
        }


        /// <summary>
        /// Marks the bound progress Complete first, so IsFinished turns true before the queued UI
        /// update runs. aShow reveals the tip panel, lookerrorTip replaces the button label when
        /// non-empty, and showError false hides the button.
        /// </summary>
        internal void ReportExecFinished(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, bool aShow, string lookerrorTip,string tip = "",bool showError=true)
        {
            if (this.ExecProgress != null)
            {
                this.ExecProgress.SetComplete(global::Prilarix.Common.ProgressState.Complete);
            }

            if (failedCount < 0)
            {
                failedCount = 0;
                sucessCount = sucessCount - failedCount;
            }

            this.openFolder = openFolder;
            this.markInfoForTrack = markInfoForTrack;
            this.bFinished = true;

            InvokeHelper.BeginInvoke(new Action(() =>
            {
                if (this.DockPanel_Tip.Visibility != Visibility.Visible&&  aShow )
                {
                    this.DockPanel_Tip.Visibility = Visibility.Visible;
                }

               

                this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                this.Image_Publish_Ok.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Text = string.IsNullOrEmpty(tip) ? "发布" : tip;


                this.TextBlock_Success.Text = sucessCount.ToString();
                this.TextBlock_Fail.Text = failedCount.ToString();

                if (failedCount > 0)
                {
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
                else 
                {
                    if (!string.IsNullOrEmpty(tip))
                    {
                        this.Button_LookError.Content = string.IsNullOrEmpty(lookerrorTip)? "查看发布计划": lookerrorTip;
                        this.Button_LookError.Visibility = Visibility.Visible;
                    }

                }
                // Applied last so it overrides any visibility set above; Hidden keeps the button's
                // layout space.
                if (showError == false)
                {
                    this.Button_LookError.Visibility = Visibility.Hidden;
                }
            }), this, true, DispatcherPriority.Normal);

        }

        /// <summary>
        /// Completes the progress and closes the popup synchronously through Invoke, without
        /// showing counts.
        /// </summary>
        internal void ReportExecFinished()
        {
            if (this.ExecProgress != null)
            {
                this.ExecProgress.SetComplete(global::Prilarix.Common.ProgressState.Complete);
            }

            this.bFinished = true;
            InvokeHelper.Invoke(new Action(() =>
            {
                this.Close(false);
            }), null, true, DispatcherPriority.Normal);
        }


        /// <summary>
        /// Sets bFinished but not ExecProgress, so with a bound progress IsFinished still follows
        /// that progress's state.
        /// </summary>
        public void TaskException()
        {
            this.bFinished = true;
            InvokeHelper.Invoke(new Action(() =>
            {
                this.TextBlock_Tip.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                this.TextBlock_Tip.Text = "发现意外情况,请查看日志";
            }), null, true, DispatcherPriority.Normal);

        }

        /// <summary>
        /// With a bound progress, finished means cancelled or in a state other than Running or
        /// Suspend; without one, the flag decides.
        /// </summary>
        public bool IsFinished()
        {
            if (this.ExecProgress != null)
            {
                if ((this.ExecProgress.IsCancel)
                    || (this.ExecProgress.State != global::Prilarix.Common.ProgressState.Running && this.ExecProgress.State != global::Prilarix.Common.ProgressState.Suspend))
                {
                    return true;
                }
                return false;
            }
            else return this.bFinished;
        }
    }
}
