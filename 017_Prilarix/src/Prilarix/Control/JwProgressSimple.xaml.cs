/*
 * Shows one task's progress in a popup, in its embedded progress bar, window title and taskbar
 * entry. The constructor stores the MProgressData, builds the XAML, then runs InitProgress.
 * InitProgress hides the menu bar, hands the data to MyProgressBar, routes its cancel button to
 * Progress.Cancel, subscribes to the progress and completion callbacks, and draws the current
 * state once. Each display method checks for null data and makes its title and taskbar changes
 * inside an action passed to InvokeHelper.BeginInvoke for this window. Each handler logs its
 * exceptions instead of throwing them.
 */
using Prilarix.Common;
using System;
using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// JwProgressSimple.xaml 的交互逻辑
    /// </summary>
    public partial class JwProgressSimple : JwWindowPopup
    {
        /// <summary>
        /// 宁该PROGRESS运行用的TASK进度相关数据
        /// </summary>
        public MProgressData ProgressData { get; set; }
        /// <summary>
        /// ProgressData must be assigned before InitProgress runs. With a null argument,
        /// InitProgress throws at the first member access; the error is logged and nothing is
        /// wired.
        /// </summary>
        public JwProgressSimple(MProgressData aProgressData)
        {
            this.ProgressData = aProgressData;
            this.InitializeComponent();
            this.InitProgress();
            
        }
        private void InitProgress()
        {
            try
            {
                this.ShowMenuBar = false;

                this.MyProgressBar.ProgressData = this.ProgressData;
                this.MyProgressBar.ShowCancel = this.ProgressData.ShowCancel;
                this.MyProgressBar.ButtonCancel.Click += this.OnCancelClick;

                this.ProgressData.Progress.ProgressCallback += this.OnProgressChanged;
                this.ProgressData.Progress.CompleteCallback += this.OnProgressComplete;

                // Draws the state the task already has, so the title is filled before the first
                // callback arrives.
                this.ShowProgress();

            }

            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("处理失败", ex);
            }
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            if (this.ProgressData != null)
            {
                this.ProgressData.Progress.Cancel();
            }
        }

        private void OnProgressComplete(ProgressNotice notice)
        {
            try
            {
                if (this.ProgressData == null || this.ProgressData.Progress == null) return;

                // The branch uses the task's current State, not the notice. Complate leads to the
                // completed view, and Paused, Canceled and Error all lead to the stopped view. Any
                // other state changes nothing.
                switch (this.ProgressData.Progress.State)
                {
                    case ProgressState.Complate:
                        this.ShowCompleted();
                        break;
                    case ProgressState.Paused:
                    case ProgressState.Canceled:
                    case ProgressState.Error:
                        this.ShowStopped();
                        break;
                }


            }
            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("开始处理失败", ex);
            }
        }

        private void OnProgressChanged(ProgressNotice notice)
        {
            try
            {
                if (this.ProgressData == null || this.ProgressData.Progress == null) return;
                // Unlike the completion handler, this switch reads the notice's State. Display
                // shows the initializing view, Processing redraws the progress, and other states
                // are ignored.
                switch (notice.State)
                {
                    case ProgressState.Display:
                        this.ShowInitializing();
                        break;
                    case ProgressState.Processing:
                        this.ShowProgress();
                        break;
                }
            }
            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("开始处理失败", ex);
            }
        }

        private void ShowInitializing()
        {
            try
            {
                if (this.ProgressData == null || this.ProgressData.Progress == null) return;

                InvokeHelper.BeginInvoke(this, new Action(() =>
                {

                    this.Title = "初始化:" + this.ProgressData.Progress.Name;
                    // The taskbar shows Paused while the task is still initializing.
                    this.TaskbarItemInfo.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Paused;


                }), "");

            }
            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("开始处理失败", ex);
            }
        }

        private void ShowCompleted()
        {
            try
            {
                if (this.ProgressData == null || this.ProgressData.Progress == null) return;

                // A ProgressTotal of -1 means the total is unknown, and the taskbar becomes
                // Indeterminate. Otherwise ProgressValue counts as a percentage.
                if (this.ProgressData.Progress.ProgressTotal != -1)
                {
                    InvokeHelper.BeginInvoke(this, new Action(() =>
                    {

                        this.Title = "开始:" + this.ProgressData.Progress.Name;
                        // The taskbar wants a fraction from 0 to 1. Dividing by 100.0 keeps the
                        // fraction, so 75 gives 0.75.
                        this.TaskbarItemInfo.ProgressValue = this.ProgressData.Progress.ProgressValue / 100.0;
                        this.TaskbarItemInfo.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Normal;
                    }), "");
                }
                else
                {
                    InvokeHelper.BeginInvoke(this, new Action(() =>
                    {

                        this.Title = "开始:" + this.ProgressData.Progress.Name;
                        this.TaskbarItemInfo.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Indeterminate;


                    }), "");

                }
            }
            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("开始处理失败", ex);
            }
        }

        private void ShowProgress()
        {
            try
            {
                if (this.ProgressData == null || this.ProgressData.Progress == null) return;
                // The notice is captured here, so the taskbar value comes from this snapshot. The
                // title, in contrast, reads Progress.ProgressValue when the queued action runs.
                var notice = this.ProgressData.Progress.Notice;
                if (notice == null) return;

                // This checks the notice's ProgressTotal, not the task's. A value of -1 selects
                // the indeterminate view with no percentage in the title.
                if (notice.ProgressTotal != -1)
                {

                    InvokeHelper.BeginInvoke(this, new Action(() =>
                    {
                        this.Title =
              $"【当前处理:{this.ProgressData.Progress.ProgressValue.ToString()}%】。：{this.ProgressData.Progress.Name}";
                        this.TaskbarItemInfo.ProgressValue = notice.ProgressValue / 100.0;
                        this.TaskbarItemInfo.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Normal;
                    }), "");
                }
                else
                {
                    InvokeHelper.BeginInvoke(this, new Action(() =>
                    {
                        // A null task name gives an empty title.
                        this.Title = this.ProgressData.Progress.Name ?? "";
                        this.TaskbarItemInfo.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Indeterminate;
                    }), "");
                }
            }
            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("开始处理失败", ex);
            }
        }
        private void ShowStopped()
        {
            try
            {
                if (this.ProgressData == null || this.ProgressData.Progress == null) return;


                // Without a notice, the stopped view is not drawn and the window keeps its last
                // title.
                if (this.ProgressData.Progress.Notice == null) return;

                InvokeHelper.BeginInvoke(this, new Action(() =>
                {
                    this.Title = "连续处理过程中停止。当前:" + this.ProgressData.Progress.Name;

                    // Paused, canceled and failed tasks all show the taskbar's Error state.
                    this.TaskbarItemInfo.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Error;
                }), "");
            }
            catch (Exception ex)
            {
                
                Logging.LogRegistry.Control.Error("开始继续处理失败", ex);
            }
        }
    }
}
