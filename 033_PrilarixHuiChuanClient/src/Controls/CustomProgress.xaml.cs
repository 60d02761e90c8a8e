// This client's progress popup, which its part lacked (OperationHelper.ShowCustomProgress, ExportHelper and the
// screens' export and batch jobs take a CustomProgress): written in the form of the Baidu feed client's
// (013 Controls/Progress/CustomProgress), bound to this client's UserControlPopup and Result<T>, with the members
// its callers use.
using System;
using System.Diagnostics;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// CustomProgress.xaml 的交互逻辑
    /// </summary>
    public partial class CustomProgress : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// 本地目录
        /// </summary>
        private string errorPath = string.Empty;
        /// <summary>
        /// The timer is static, so every instance shares its one-second tick.
        /// </summary>
        private static readonly System.Timers.Timer Timers = new System.Timers.Timer(1000);
        private Prilarix.Common.Progress _progress = null;
        private bool IsV3 = false;
        /// <summary>
        /// Seconds left in the auto-close countdown after a clean finish.
        /// </summary>
        private int etimer = 3;

        private Result<string> result = new Result<string>();

        /// <summary>
        /// 状态监测
        /// </summary>
        public CustomProgress(string sucessTip = "")
        {
            InitializeComponent();
            Init();
            this.ButtonBar = false;
            if (!string.IsNullOrEmpty(sucessTip))
            {
                this.TextBlock_Success_Tip.Text = sucessTip;
            }
            Timers.Start();
        }

        /// <summary>
        /// 控制进度: the popup follows the progress; closing it cancels a progress still waiting.
        /// </summary>
        public CustomProgress(Prilarix.Common.Progress aProgress, string successTip)
        {
            InitializeComponent();
            _progress = aProgress;
            // A TotalValue of -1 means the total is unknown: only the bar value moves.
            _progress.ProgressCallback += (a) =>
            {
                if (a.TotalValue != -1)
                {
                    ReportProgress((int)a.Value, (int)a.TotalValue);
                }
                else
                {
                    ReportProgress((int)a.Value);
                }
            };
            this.DockPanel_Tip.Visibility = Visibility.Collapsed;
            Init();
            this.ButtonBar = false;
            if (!string.IsNullOrEmpty(successTip))
            {
                this.TextBlock_Success_Tip.Text = successTip;
            }
            this.CloseCancel += () =>
            {
                if (_progress != null && _progress.State == ProgressState.WAIT)
                {
                    _progress.Cancel();
                }
            };
        }

        public Result<string> Result
        {
            get { return result; }
            set { result = value; }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public new Result<string> GetValue()
        {
            return this.Result.Success();
        }

        public void SetValue(string data)
        {
        }

        private void Init()
        {
            Button_LookError.Click += new RoutedEventHandler(Button_LookError_Click);
        }

        private void Button_LookError_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(errorPath) && System.IO.File.Exists(errorPath))
                {
                    Process.Start(errorPath);
                }
                else
                {
                    this.Invoke(() => JwMessageBox.Show("本地文件已被移走或删除！", "提示", JwMessageBoxButton.OK));
                }
            }
            catch (Exception ex)
            {
                JwLog.Error("打开失败！", ex);
                this.Invoke(() => JwMessageBox.Show("本地文件已被移走或删除！", "提示", JwMessageBoxButton.OK));
            }
        }

        /// <summary>
        /// 成功进度
        /// </summary>
        public void ReportProgress(int progress)
        {
            this.BeginInvoke(() => { this.ProgressBar_Default.Value = progress; });
        }

        /// <summary>
        /// 总进度比较
        /// </summary>
        public void ReportProgress(int progress, int allProgress)
        {
            this.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = progress;
                this.ProgressBar_Default.Maximum = allProgress;
            });
        }

        /// <summary>
        /// 进度、总数、成功数: succ is kept within 0..progress, so the failure count is never negative.
        /// </summary>
        public void ReportProgress(int progress, int allProgress, int succ)
        {
            if (succ > progress)
            {
                succ = progress;
            }
            else if (succ < 0)
            {
                succ = 0;
            }
            this.BeginInvoke(() =>
            {
                this.TextBlock_Success.Text = succ.ToString();
                this.TextBlock_Fail.Text = (progress - succ).ToString();
                this.ProgressBar_Default.Value = progress;
                this.ProgressBar_Default.Maximum = allProgress;
            });
        }

        /// <summary>
        /// 完成: success and failure counts, the error file (c) and the tip (e); without an error file the popup
        /// closes itself after a three-second countdown.
        /// </summary>
        internal void RequrtMessageERo(int a, int b, string c, string d, string e = "")
        {
            if (b < 0)
            {
                b = 0;
            }
            this.errorPath = c;
            this.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                this.Image_Publish_Ok.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Text = string.IsNullOrEmpty(e) ? "导入成功！" : e;
                this.TextBlock_Success.Text = a.ToString();
                this.TextBlock_Fail.Text = b.ToString();
                if (System.IO.File.Exists(c))
                {
                    this.Image_Publish_Ok.Visibility = Visibility.Collapsed;
                    this.Image_Publish_wg.Visibility = Visibility.Visible;
                    this.TextBlock_Warn_Tip.Visibility = Visibility.Visible;
                    this.Button_LookError.Content = "查看错误记录";
                    this.Button_LookError.Visibility = Visibility.Visible;
                }
                else
                {
                    this.textTopStracts.Visibility = Visibility.Visible;
                    this.textTopStracts.Text = "导入已完成，正执行关闭操作";
                    Timers.Elapsed += timer_Elapsed;
                }
            });
        }

        /// <summary>
        /// 完成并关闭
        /// </summary>
        internal void RequrtMessageOk()
        {
            if (_progress != null)
            {
                _progress.SetComplete(ProgressState.FINISHED);
            }
            IsV3 = true;
            this.Invoke(() => { this.Close(false); });
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            etimer--;
            if (etimer <= 0)
            {
                Timers.Elapsed -= timer_Elapsed;
                this.BeginInvoke(() => { this.Close(true); });
                return;
            }
            this.BeginInvoke(() => { this.textTopStracts.Text = etimer.ToString() + "秒之后关闭"; });
        }

        /// <summary>
        /// 导入报错数据
        /// </summary>
        public void TaskException()
        {
            this.Invoke(() =>
            {
                this.TextBlock_Tip.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                this.TextBlock_Tip.Text = "导入异常！";
            });
        }

        /// <summary>
        /// 监制导入状态: finished once its progress is cancelled or has left WAIT, or (without one) once
        /// RequrtMessageOk has run.
        /// </summary>
        public bool IsFinished()
        {
            if (_progress != null)
            {
                return _progress.IsCancel || (_progress.State != ProgressState.WAIT && _progress.State != default(ProgressState));
            }
            return this.IsV3;
        }
    }
}
