/*
 * A user control shows a spinner only once a busy period has lasted 50 ms, and shows optional tip
 * text beside it. Begin starts or restarts a dispatcher timer; its first tick shows the spinner
 * and stops the timer, so the spinner appears once per Begin. End cancels any pending tick and
 * hides the spinner. So a Begin followed by End within 50 ms never shows the spinner. The same
 * namespace also holds a plain holder for counts of succeeded, failed and ignored task items.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using log4net;

namespace Prilarix.QianChuan.Client.Controls
{
    public partial class EditorBusySign : UserControl
    {
        #region 属性
        /// <summary>
        /// Null or empty text clears the label and hides it (Hidden still keeps its layout space);
        /// any other text is shown as is.
        /// </summary>
        public static readonly DependencyProperty BusyTextProperty = DependencyProperty.Register("BusyText", typeof(string), typeof(EditorBusySign), new PropertyMetadata("", (sender, e) =>
        {
            EditorBusySign dl = sender as EditorBusySign;
            if (dl != null)
            {
                if (String.IsNullOrEmpty(dl.BusyText))
                {
                    dl.Label_Tip.Content = "";
                    dl.Label_Tip.Visibility = Visibility.Hidden;
                }
                else
                {
                    dl.Label_Tip.Content = dl.BusyText;
                    dl.Label_Tip.Visibility = Visibility.Visible;
                }
            }
        }));

        public string BusyText
        {
            get { return (string)GetValue(BusyTextProperty); }
            set { SetValue(BusyTextProperty, value); }
        }

        /// <summary>
        /// The one-shot delay timer and the last busy state applied to the spinner; the flag lets
        /// the spinner visibility change only on a real transition.
        /// </summary>
        private DispatcherTimer aTimer = null;
        private bool aIsBusy = false;
        #endregion

        public EditorBusySign()
        {
            this.InitializeComponent();
            aTimer = new DispatcherTimer();
            // The arguments are 0 days, 0 hours, 0 minutes, 0 seconds and 50 milliseconds.
            aTimer.Interval = new TimeSpan(0, 0, 0, 0, 50);
            aTimer.Tick += new EventHandler(TimerQuere_Tick);
        }

        #region 方法
        /// <summary>
        /// Stopping before starting resets the countdown, so calls at 0 ms and 30 ms show the
        /// spinner at about 80 ms.
        /// </summary>
        public void Begin()
        {
            try
            {
                if (aTimer.IsEnabled)
                {
                    aTimer.Stop();
                }
                aTimer.Start();
            }
            catch (Exception ex)
            {
                ILog aL = LogManager.GetLogger("UI");
                aL.Error(ex);
            }
        }
        /// <summary>
        /// Stopping first drops a tick that is still pending, so the spinner cannot reappear after
        /// End hides it.
        /// </summary>
        public void End()
        {
            if (aTimer != null && aTimer.IsEnabled)
            {
                aTimer.Stop();
            }
            IsEditorBusy(false);
        }

        void TimerQuere_Tick(object sender, EventArgs e)
        {
            try
            {
                IsEditorBusy(true);
            }
            catch (Exception ex)
            {
                ILog aL = LogManager.GetLogger("UI");
                aL.Error(ex);
            }
            finally
            {
                // Stopping in finally turns the timer into a one-shot even when showing the
                // spinner throws.
                if (aTimer.IsEnabled)
                {
                    aTimer.Stop();
                }
            }
        }

        void IsEditorBusy(bool busy)
        {
            try
            {
                lock (this)
                {
                    // Repeated calls with the same state leave the spinner untouched.
                    if (aIsBusy != busy)
                    {
                        aIsBusy = busy;
                        if (aIsBusy)
                        {
                            ImageAwesome_Spinner.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            ImageAwesome_Spinner.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ILog aL = LogManager.GetLogger("UI");
                aL.Error("IsEditorBusy:", ex);
            }
        }
        #endregion
    }

    /// <summary>
    /// 异步任务进度提示
    /// </summary>
    public class MTaskProgressTip
    {
        /// <summary>
        /// 成功数量
        /// </summary>
        public int Sucessed { get; set; }

        /// <summary>
        /// 失败数量
        /// </summary>
        public int Failed { get; set; }

        /// <summary>
        /// 忽略数量
        /// </summary>
        public int Ignore { get; set; }
    }
}
