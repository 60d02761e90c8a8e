/*
 * Shows one download group in a WPF panel: its name, account id, a progress bar and one
 * DownloadDetailItem row for each child progress entry. The constructor reads the group and
 * subscribes to its progress and completion callbacks, which update the bar through InvokeHelper.
 * When the group finishes, the panel calls RefreshTree, then either CloseDownload with the account
 * id or shows the error label. Rows update the bar's title through SetStepTitle.
 */
using Prilarix.Common;
using rbfIxrGmYStpA1KjPD;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Download
{
	public partial class DownloadDetail : UserControl
	{
		public Action<long> CloseDownload;

		public Action<int, long> RefreshTree;

		private ProgressGroup _progressGroup;

		private long _accountId;

		public long AccountId => _accountId;

		public DownloadDetail(IProgress progress)
		{
			InitializeComponent();
			// Only group progress is wired up; for any other type the panel stays empty and
			// _progressGroup stays null.
			if (progress.Type != ProgressType.Group)
			{
				return;
			}
			_progressGroup = progress as ProgressGroup;
			_accountId = MyConvert.ToLong(_progressGroup.Tag, 0L);
			// If Tag gives no positive id, the suffix after the last underscore in Key is used
			// instead: "task_12345" gives "_12345", then "12345", then 12345.
			if (_accountId <= 0L && !string.IsNullOrEmpty(progress.Key))
			{
				int num = progress.Key.LastIndexOf("_");
				// An underscore at index 0 is skipped because num must be positive.
				if (num > 0)
				{
					string text = progress.Key.Substring(num).Replace("_", "");
					_accountId = MyConvert.ToLong(text, 0L);
				}
			}
			_progressGroup.CompleteCallback += OnGroupComplete;
			_progressGroup.ProgressCallback += OnGroupProgress;
			Button_Cancle.Click += OnCancelClick;
			Expander_Detail.PreviewMouseLeftButtonDown += OnExpanderPreviewMouseLeftButtonDown;
			Expander_Detail.Header = "隐藏一级";
			Progress_StepValue.SetProgress(Convert.ToInt32(_progressGroup.ProgressValue));
			Progress_StepValue.Title = "当前";
			TextBox_Name.Text = _progressGroup.Name;
			TextBox_ID.Text = _accountId.ToString();
			// The child rows are built once from a snapshot, so children added to the group later
			// get no row.
			IProgress[] array = _progressGroup.ToArray().ToArray();
			foreach (IProgress progress2 in array)
			{
				DownloadDetailItem element = new DownloadDetailItem(progress2, SetStepTitle);
				ListBox_Details.Items.Add(element);
			}
		}

		private void OnGroupProgress(ProgressNotice a)
		{
			InvokeHelper.BeginInvoke(delegate
			{
				Progress_StepValue.SetProgress(Convert.ToInt32(a.ProgressValue));
			}, null, checkAccess: true);
		}

		private void OnGroupComplete(ProgressNotice a)
		{
			// RefreshTree runs before the outcome is checked, so the tree is refreshed on both
			// success and failure.
			RefreshTree?.Invoke(0, _accountId);
			InvokeHelper.BeginInvoke(delegate
			{
				Progress_StepValue.SetProgress(Convert.ToInt32(a.ProgressValue));
			}, null, checkAccess: true);
			if (a.State == ProgressState.Complete)
			{
				CloseDownload?.Invoke(_accountId);
			}
			else
			{
				InvokeHelper.BeginInvoke(delegate
				{
					Label_Error.Visibility = Visibility.Visible;
				}, null, checkAccess: true);
			}
		}

		/// <summary>
		/// Passed to each DownloadDetailItem so that the rows can set the shared progress bar's
		/// title.
		/// </summary>
		private void SetStepTitle(string a)
		{
			InvokeHelper.BeginInvoke(delegate
			{
				Progress_StepValue.Title = a;
			}, null, checkAccess: true);
		}

		/// <summary>013 DownloadWorker's name for it (the single row shown expanded).</summary>
		internal void Detail_StateChanged() => SetSplitMode();

		/// <summary>
		/// Removes the border and margin, expands the details and fixes the width at 520; any
		/// exception is only logged.
		/// </summary>
		internal void SetSplitMode()
		{
			try
			{
				aBorder.BorderThickness = new Thickness(0.0);
				Expander_Detail.IsExpanded = true;
				aGrid.Margin = new Thickness(0.0);
				base.Width = 520.0;
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error("退出全屏，设置为拆分模式出问题。", value);
			}
		}

		private void ShowError(string a)
		{
			try
			{
				// blocking: true makes the call wait until the label is updated.
				InvokeHelper.Invoke(delegate
				{
					try
					{
						Label_Error.Content = a;
						if (Label_Error.Visibility == Visibility.Collapsed)
						{
							Label_Error.Visibility = Visibility.Visible;
						}
					}
					catch (Exception value2)
					{
						K51w97jcflVhllat8D.Ic16V1Bxx.Error(value2);
					}
				}, null, blocking: true);
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error("显示错误信息出现问题", value);
			}
		}

		private void OnExpanderPreviewMouseLeftButtonDown(object a, MouseButtonEventArgs b)
		{
		}

		private void OnCancelClick(object a, RoutedEventArgs b)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.CancelTask, 1002000L, "cancel_task", "");
				// Cancel is reached only after ClickAsync returns; an exception from either call
				// is logged, not rethrown.
				_progressGroup.Cancel();
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error("点击取消按钮，发送系统跟踪信息出错！", value);
			}
		}
	}
}
