/*
 * The confirmation panel shown after a trial request. SetAuditting(true) sets a fixed title and a
 * plain button label. SetAuditting(false) sets a different title and starts a one-second timer.
 * The timer counts mIndex down on the button and closes the window once it reaches zero. Elapsed
 * runs on a thread-pool thread, so every UI change goes through Dispatcher.Invoke.
 */
using System.Timers;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
	/// <summary>
	/// ApplySuccess.xaml 的交互逻辑
	/// </summary>
	public partial class ApplySuccess : UserControl
	{
		/// <summary>
		/// A System.Timers.Timer with a 1000 ms interval; its Elapsed event fires off the UI
		/// thread.
		/// </summary>
		private Timer mTimer = new Timer(1000);

		/// <summary>
		/// A format string with one placeholder, which receives the current countdown number.
		/// </summary>
		private string mResult = "完成({0})";

		/// <summary>
		/// Countdown trace from 2: tick one shows 2, tick two shows 1, and tick three finds 0, so
		/// it stops the timer, closes the window and writes 0.
		/// </summary>
		private int mIndex = 2;


		public ApplySuccess()
		{
			InitializeComponent();
			this.JwButton_Complete.Click += this.JwButton_Complete_Click;
		}

		/// <summary>
		/// 완료
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwButton_Complete_Click(object sender, RoutedEventArgs e)
		{
			Window.GetWindow(this).Close();
		}

		/// <summary>
		/// 设置上一次审核状态
		/// </summary>
		/// <param name="isAuditting"></param>
		public void SetAuditting(bool isAuditting = false)
		{
			if (isAuditting)
			{
				this.TextBlock_AppState_Title.Text = "앱 리뷰 상태가 포함됩니다.(済)";
				this.JwButton_Complete.Content = "完成";
			}
			else
			{
				this.TextBlock_AppState_Title.Text = "앱 리뷰 신청 완료";
				this.mTimer.Elapsed += this.Timer_Elapsed;
				this.mTimer.Start();
			}
		}

		/// <summary>
		/// 定时任务执行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			if (this.mIndex <= 0)
			{
				this.mTimer.Stop();
				this.mTimer.Close();
				this.Dispatcher.Invoke(() => {
					// The null-conditional covers the case where the control no longer has a
					// hosting window.
					Window.GetWindow(this)?.Close();
				});
			}

			this.Dispatcher.Invoke(() => {
				this.JwButton_Complete.Content = string.Format(this.mResult, this.mIndex);
			});
			this.mIndex--;
		}
	}
}
