/*
 * Renders one child step of a download as a row showing its name, state text and value text,
 * painted red on error. Only item-type progresses that are Progress instances get content and
 * callbacks. On completion the row passes its name to the supplied action, which the group panel
 * uses as its bar title, then updates state and colour on the UI thread.
 */
using Prilarix.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Download
{
	public partial class DownloadDetailItem : UserControl
	{
		private Action<string> _completeAction;

		private SolidColorBrush _errorBrush;

		private string _name;

		public DownloadDetailItem(IProgress itemProgress, Action<string> action)
		{
			_errorBrush = new SolidColorBrush(Colors.Red);
			InitializeComponent();
			if (itemProgress.Type != ProgressType.Item)
			{
				return;
			}
			_completeAction = action;
			Prilarix.Common.Progress progress = itemProgress as Prilarix.Common.Progress;
			if (progress == null)
			{
				return;
			}
			_name = progress.Name;
			Label_Title.Content = progress.Name;
			Label_Content.Content = GetStateText(progress.State);
			string valueText = progress.GetValueText();
			// "-" means no value, so the row starts blank. Later progress updates instead leave
			// the previous text in place when they get "-".
			if ("-" != valueText)
			{
				Label_Desc.Content = valueText;
			}
			else
			{
				Label_Desc.Content = "";
			}
			if (progress.State == ProgressState.Error)
			{
				Label_Title.Foreground = _errorBrush;
				Label_Desc.Foreground = _errorBrush;
				Label_Content.Foreground = _errorBrush;
			}
			progress.ProgressCallback += OnProgressChanged;
			progress.CompleteCallback += OnProgressComplete;
		}

		private void OnProgressComplete(ProgressNotice a)
		{
			// The name is reported on the calling thread, before the queued UI update runs.
			_completeAction?.Invoke(_name);
			InvokeHelper.BeginInvoke(delegate
			{
				Label_Content.Content = GetStateText(a.State);
				if (a.State == ProgressState.Error)
				{
					Label_Title.Foreground = _errorBrush;
					Label_Desc.Foreground = _errorBrush;
					Label_Content.Foreground = _errorBrush;
				}
			}, this, checkAccess: true);
		}

		private void OnProgressChanged(ProgressNotice a)
		{
			InvokeHelper.BeginInvoke(delegate
			{
				string valueText = a.GetValueText();
				if ("-" != valueText)
				{
					Label_Desc.Content = valueText;
				}
			}, this, checkAccess: true);
		}

		/// <summary>
		/// Cancel is shown with the same text as Waiting, and every state not listed falls through
		/// to the in-progress text.
		/// </summary>
		private string GetStateText(ProgressState a)
		{
			if (a == ProgressState.Error)
			{
				return "失败";
			}
			if (a == ProgressState.Complete)
			{
				return "成功";
			}
			if (a == ProgressState.Cancel || a == ProgressState.Waiting)
			{
				return "等待";
			}
			return "进行";
		}
	}
}
