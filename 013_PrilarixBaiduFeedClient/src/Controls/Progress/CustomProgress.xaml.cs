/*
 * Shows an import's progress in a popup and then its final success and failure counts, with a
 * button that opens a local error or result file. Progress arrives either through a Progress
 * object's callback (second constructor) or through direct ReportProgress calls; the final state
 * comes from RequrtMessageOk or RequrtMessageERo, which also store the path and tracking label
 * that the button click later uses. UI changes are marshalled to the UI thread with Invoke or
 * BeginInvoke. A static one-second timer drives an automatic close countdown that RequrtMessageERo
 * arms when no error file exists. IsFinished reads the Progress state, or the IsV3 flag when there
 * is no Progress.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prilarix.Common;
using Prilarix.Control;
using log4net;
using System.Diagnostics;
using System.IO;
using System.Windows.Threading;
using System.Timers;

namespace Prilarix.Baidu.Feed.Client.Controls.Progress {
    /// <summary>
    /// CustomProgress.xaml 的交互逻辑
    /// </summary>
    public partial class CustomProgress : UserControlPopup, IResultFilter<string> {
        #region   
        /// <summary>
        /// 本地目录
        /// </summary>
        private string errorPath = string.Empty;
        /// <summary>
        /// Tracking label sent with the button click; it is set together with errorPath by the
        /// result methods.
        /// </summary>
        private string erorCliker = string.Empty;
        /// <summary>
        /// Static, so one timer and its Elapsed subscribers are shared by every instance of this
        /// popup.
        /// </summary>
        private static System.Timers.Timer Timers = new System.Timers.Timer(1000);
        /// <summary>
        /// Set only by the second constructor; null means the bar is driven by direct
        /// ReportProgress calls and IsFinished falls back to IsV3.
        /// </summary>
        private Prilarix.Common.Progress _progress = null;
        /// <summary>
        /// Set only by the parameterless RequrtMessageOk; IsFinished reads it when there is no
        /// Progress.
        /// </summary>
        private bool IsV3 = false;
        /// <summary>
        /// Countdown in seconds that each timer tick decrements; from 3, the ticks show 2 and then
        /// 1, and at 0 the popup closes.
        /// </summary>
        private int etimer = 3;
        
        /// <summary>
        /// 设置结果
        /// </summary>
        private Result<string> result = new Result<string>();
        #endregion

        #region  构造涵数
        /// <summary>
        /// 状态监测
        /// </summary>
        /// <param name="sucessTip"></param>
        public CustomProgress(string sucessTip="") {
            InitializeComponent();
            Init();
            this.ButtonBar = false;
            if (!sucessTip.IsEmpty()) {
                this.TextBlock_Success_Tip.Text = sucessTip;
            }
            // The timer ticks from here on, but nothing happens until RequrtMessageERo subscribes
            // timer_Elapsed.
            Timers.Start();
        }

        /// <summary>
        /// 控制进度
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="successTip"></param>
        public CustomProgress(Prilarix.Common.Progress aProgress,string successTip) {
            InitializeComponent();
            _progress = aProgress;
            _progress.ProgressCallback += (a) => {
                // A TotalValue of -1 means the total is unknown, so only Value is set and the
                // bar's current Maximum is kept.
                if (a.TotalValue != -1) {
                    ReportProgress(a.Value.ToInt(), a.TotalValue.ToInt());
                } else {
                    ReportProgress(a.Value.ToInt());
                }
            };
            this.DockPanel_Tip.Visibility = Visibility.Collapsed;
            Init();
            this.ButtonBar = false;
            if (!successTip.IsEmpty()) {
                this.TextBlock_Success_Tip.Text = successTip;
            }
            // Closing while the Progress is still WAIT cancels the running operation; finished or
            // cancelled progress is left alone.
            this.CloseCancel += () => {
                //没有关闭
                if (!_progress.IsNullOrEmpty() && _progress.State == ProgressState.WAIT) {
                    _progress.Cancel();
                }
            };
        }

        #endregion

        #region 数据源
        public Result<string> Result {
            get { return result; }
            set { result = value; }
        }
        /// <summary>
        /// 过滤函数
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter() {
            // Always returns the Result marked through Success(), whatever the import outcome.
            return GetValue();
        }
        #endregion

        #region IResultFilter<string> 成员

        public Result<string> GetValue() {
            return this.Result.Success();
        }

        /// <summary>
        /// Has no effect; incoming data is discarded.
        /// </summary>
        public void SetValue(string data) {
        }

        #endregion
        # region 初始化数据
        private void Init() {
            // Each constructor calls this exactly once, so the click handler is attached only
            // once.
            Button_LookError.Click += new RoutedEventHandler(Button_LookError_Click);
        }
        #endregion

        private void Button_LookError_Click(object sender, RoutedEventArgs e) {
            try {
                // The click is tracked before the file check, so it is recorded even when the file
                // is missing.
                TrackingManager.ClickAsync(ETrackCode.Client_All, 2007000L, TrackingManager.ActionVal_Click_ShowFile, this.erorCliker);
                if (!string.IsNullOrEmpty(errorPath) && System.IO.File.Exists(errorPath)) {
                    Process.Start(errorPath);
                }
                else {
                    this.Invoke(() => {
                        Prilarix.Baidu.Feed.Client.Common.MessageBoxHelper.ShowMessageBox("本地文件已被移走或删除！");
                    });
                }
            }
            catch (Exception ex) {
                // Any failure is logged and reported to the user with the same message as a
                // missing file.
                JwLog.Error("打开失败！", ex);
                this.Invoke(() => {
                    Prilarix.Baidu.Feed.Client.Common.MessageBoxHelper.ShowMessageBox("本地文件已被移走或删除！");
                });
            }
        }
        /// <summary>
        /// 成功进度
        /// </summary>
        /// <param name="progress"></param>
        public void ReportProgress(int progress) {
            // BeginInvoke queues the update on the UI thread, so worker-thread callers do not wait
            // for it.
            this.BeginInvoke(() => { this.ProgressBar_Default.Value = progress; });
        }
        /// <summary>
        /// 总进度比较
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="allProgress"></param>
        public void ReportProgress(int progress,int allProgress) {
            this.BeginInvoke(() => { this.ProgressBar_Default.Value = progress;
            this.ProgressBar_Default.Maximum = allProgress; });
        }

        //进度、总数、成功数
        public void ReportProgress(int progress, int allProgress, int succ) {
            // Clamps succ into 0..progress before computing failures; e.g. progress 10 and succ 12
            // show 10 successes and 0 failures, while succ -3 shows 0 and 10.
            if (succ > progress) {
                succ = progress;
            }
            else if(succ < 0) {
                succ = 0;
            }
            this.BeginInvoke(() => {
                this.TextBlock_Success.Text = succ.ToString();
                this.TextBlock_Fail.Text = (progress - succ).ToString();
                this.ProgressBar_Default.Value = progress;
                this.ProgressBar_Default.Maximum = allProgress;                
            });
        } 

        //正常关闭颜色正常不弹出提示
        internal void RequrtMessageOk(int a,int b,string c, string d, string e="")
        { 
            // A negative failure count is shown as 0.
            if (b < 0) {
                b = 0;
            }
            // The path and label are stored before the UI work is queued, so the look-error button
            // uses this call's values.
            errorPath = c;
            erorCliker = d;
            this.BeginInvoke(() => {
                this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                Image_Publish_Ok.Visibility = Visibility.Visible;
                // With e empty, the default success text is shown; a non-empty e also changes the
                // button caption below.
                this.TextBlock_Tip.Text =  e.IsNullOrEmpty() ? "导入成功！" : e;
                this.TextBlock_Tip.Margin = new Thickness(0, 0, 0, 0);
                this.TextBlock_Success.Text = a.ToString();
                this.TextBlock_Fail.Text = b.ToString();
                // With failures, the button keeps its existing caption; with none and no e, the
                // button's visibility is left unchanged.
                if (b > 0) {
                    Button_LookError.Visibility = Visibility.Visible;
                } else if (!e.IsNullOrEmpty()) {
                    Button_LookError.Content = "查看已导入计划";
                    Button_LookError.Visibility = Visibility.Visible;
                }
            });
        }

        /// <summary>
        /// 三方报告成功关闭
        /// </summary>
        internal void RequrtMessageOk()
        {
            if (_progress != null) {
                // Marking the Progress FINISHED makes IsFinished return true; IsV3 does the same
                // when there is no Progress.
                _progress.SetComplete(ProgressState.FINISHED);
            }
            IsV3 = true;
            // Invoke blocks until the popup has closed on the UI thread.
            this.Invoke(() => { this.Close(false); });
        }
        /// <summary>
        /// 异常数据根据地址自动识别颜色 
        /// </summary>
        internal void RequrtMessageERo(int a, int b, string c, string d, string e="")
        {
            if (b < 0) {
                b = 0;
            }
            this.errorPath = c;
            this.erorCliker = d;
            this.BeginInvoke(() => { 
                this.TextBlock_Fail.Visibility = Visibility.Visible;
                this.TextBlock_Fail_Tip.Visibility = Visibility.Visible;
                this.textTopStracts.Visibility = Visibility.Collapsed;
                this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                this.Image_Publish_wg.Visibility = Visibility.Collapsed;
                this.Image_Publish_Ok.Visibility = Visibility.Visible;
                this.TextBlock_Tip.Text = e.IsNullOrEmpty() ? "导入成功！" : e;
                this.TextBlock_Tip.Margin = new Thickness(0, 0, 0, 0);
                this.TextBlock_Success.Text = a.ToString();
                this.TextBlock_Fail.Text = b.ToString();
                // If the file exists, the warning image and an error-record button replace the
                // failure count; otherwise the countdown branch below runs.
                if (System.IO.File.Exists(c))  //判断是否存在异常数据 
                {
                    this.TextBlock_Tip.Margin = new Thickness(0, 0, 0, 0);
                    this.Image_Publish_Ok.Visibility = Visibility.Collapsed;
                    this.Image_Publish_wg.Visibility = Visibility.Visible;
                    this.textTopStract.Visibility = Visibility.Collapsed;
                    this.TextBlock_Fail_Tip.Visibility = Visibility.Collapsed;
                    this.TextBlock_Fail.Visibility = Visibility.Collapsed;
                    this.TextBlock_Warn_Tip.Visibility = Visibility.Visible;
                    Button_LookError.Content = "查看错误记录";
                    Button_LookError.Visibility = Visibility.Visible;
                } 
                if(!System.IO.File.Exists(c)) {
                    // Compares against the text just set from b, so a zero failure count is
                    // hidden.
                    if(this.TextBlock_Fail.Text.ToString() == "0") {
                        this.TextBlock_Fail.Visibility = Visibility.Collapsed;
                        this.TextBlock_Fail_Tip.Visibility = Visibility.Collapsed;
                    }                    
                    this.TextBlock_Tip.Margin = new Thickness(0, 0, 0, 0);
                    this.textTopStract.Visibility = Visibility.Collapsed;
                    this.textTopStracts.Visibility = Visibility.Visible;
                    this.textTopStracts.Text = "导入已完成，正执行关闭操作";
                    // The countdown only proceeds while the shared timer is running, which the
                    // first constructor starts.
                    Timers.Elapsed += timer_Elapsed;
                }
            });
        }

        public void timer_Elapsed(object sender, ElapsedEventArgs e) {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so every UI change here
            // goes through the dispatcher.
            etimer--;
            if (etimer == 0) {
                // At zero the handler is stopped and removed, so later ticks do not decrement
                // etimer further, and the close is queued.
                Timers.Stop();
                Timers.Elapsed -= timer_Elapsed;
                this.BeginInvoke(() => {
                    this.Close(true);
                });
            }
            // Runs on every tick, including the last one, which shows 0 just before the queued
            // close.
            this.Dispatcher.Invoke(new Action(() => {
                this.textTopStracts.Text = etimer.ToString() + "秒之后关闭";
            }));
        }
        #region   
        /// <summary>
        /// 导入报错数据
        /// </summary>
        public void TaskException() {
            this.Invoke(() => {
                // Opaque red (ARGB 255, 255, 0, 0) marks the error text.
                this.TextBlock_Tip.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                this.TextBlock_Tip.Text = "导入异常！";
            });
        }

        /// <summary>
        /// 监制导入状态
        /// </summary>
        /// <returns></returns>
        public bool IsFinished() {
            if (_progress != null) {
                // Finished means cancelled, or a state that is neither WAIT nor the enum's default
                // value; a Progress still at the default counts as unfinished.
                return _progress.IsCancel || (_progress.State != ProgressState.WAIT && _progress.State != default(ProgressState));
            } else {
                return this.IsV3;
            }
        }
        #endregion
    }
}
