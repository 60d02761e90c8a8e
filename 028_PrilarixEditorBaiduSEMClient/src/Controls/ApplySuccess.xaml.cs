/*
 * Code-behind for a result panel that either shows an auditing state or counts down and then
 * closes its host window. SetAuditting chooses the branch, and only the non-auditing branch starts
 * the one-second timer. Each tick is marshalled to the UI thread, where it updates the button text
 * and finally closes the window.
 */
using System;
using onqGaH5fyXK3ED2GmH;
using PysCD2ned5p5o9KX8a;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// ApplySuccess.xaml 的交互逻辑
	/// </summary>
	public partial class ApplySuccess
	{
		private Timer _timer;

		/// <summary>
		/// Composite format that UpdateCountdown fills with the current countdown number for the
		/// button text.
		/// </summary>
		private string _completeFormat;

		/// <summary>
		/// Counts down from 2: the first tick shows 2, the second shows 1, and the third tick, at
		/// 0, stops the timer and closes the window.
		/// </summary>
		private int _countdown;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplySuccess()
		{
			j0rib1ksmPUI67k2kB.djfxaqNznNiRs();
			_timer = new Timer(1000.0);
			_completeFormat = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50138);
			_countdown = 2;
			InitializeComponent();
			JwButton_Complete.Click += new RoutedEventHandler(JwButton_Complete_Click);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_Complete_Click(object sender, RoutedEventArgs e)
		{
			Window.GetWindow(this).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAuditting(bool isAuditting = false)
		{
			if (isAuditting)
			{
				TextBlock_AppState_Title.Text = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50156);
				JwButton_Complete.Content = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50170);
				return;
			}
			TextBlock_AppState_Title.Text = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50180);
			_timer.Elapsed += Timer_Elapsed;
			_timer.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Elapsed fires on a thread-pool thread, so the control update is handed to
			// InvokeHelper.Invoke rather than touching controls here.
			InvokeHelper.Invoke(new Action(UpdateCountdown), null, true, DispatcherPriority.Normal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateCountdown()
		{
			if (_countdown <= 0)
			{
				_timer.Stop();
				_timer.Close();
				Window.GetWindow(this).Close();
			}
			JwButton_Complete.Content = string.Format(_completeFormat, _countdown);
			_countdown--;
		}
	}
}
