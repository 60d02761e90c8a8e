/*
 * Holds static references to the main, image and video controls and drives the main control's
 * video-upload button. SwitchUploadVideoStatus sets the button's label and visibility, and a
 * visible button opens the stored window as a modal dialog when clicked. When that window closes,
 * it is dropped and the button hidden. MainControl must be assigned before any call here.
 */
using Prilarix.TouTiao.Client.Controls;
using Prilarix.TouTiao.Client.Controls.Material.Image;
using Prilarix.TouTiao.Client.Controls.Material.Video;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.TouTiao.Client.Common
{
	public class ControlManager
	{
		public static MainControl MainControl { get; set; }

		public static ImageControl ImageControl { get; set; }
		public static VideoControl VideoControl { get; set; }

		/// <summary>
		/// 是否上传视频素材
		/// </summary>
		public static void SwitchUploadVideoStatus(bool isShow, int status, Window window = null)
		{
			if (window != null)
			{
				// A closed window cannot be shown again: its Closed event forgets it and hides the button.
				window.Closed -= UploadWindow_Closed;
				window.Closed += UploadWindow_Closed;
				mWindow = window;
			}

			if (isShow)
			{
				// Only 1 and 2 choose their own labels; any other value, including the 0 passed
				// after a close, gets the third label.
				if (status == 1)
				{
					MainControl.Button_VideoUpload.Content = "上传视频素材";
				}
				else if (status == 2)
				{
					MainControl.Button_VideoUpload.Content = "继续上传视频";
				}
				else
				{
					MainControl.Button_VideoUpload.Content = "批量上传视频素材";
				}

				MainControl.Button_VideoUpload.Visibility = Visibility.Visible;
			}
			else
			{
				MainControl.Button_VideoUpload.Visibility = Visibility.Collapsed;
			}

			// Unsubscribing first attaches the click handler at most once however often this runs,
			// and a collapsed button keeps none.
			MainControl.Button_VideoUpload.Click -= UploadVideo_Click;
			if (MainControl.Button_VideoUpload.Visibility == Visibility.Visible)
			{
				MainControl.Button_VideoUpload.Click += UploadVideo_Click;
			}
		}

		private static Window mWindow = null;
		private static void UploadVideo_Click(object sender, RoutedEventArgs e)
		{
			mWindow?.ShowDialog();
		}

		private static void UploadWindow_Closed(object sender, EventArgs e)
		{
			// Only the window currently stored clears state, so an earlier window closing after
			// being replaced leaves the button alone.
			if (mWindow == sender)
			{
				mWindow = null;
				SwitchUploadVideoStatus(false, 0);
			}
		}

		public static bool UploadVideoIsShow()
		{
			return MainControl.Button_VideoUpload.Visibility == Visibility.Visible;
		}
	}


	public class DelegateCommand : ICommand
	{
		public Action<object> ExecuteCommand { get; set; }
		public Func<object, bool> CanExecuteCommand { get; set; }

		public DelegateCommand() { }

		public DelegateCommand(Action<object> execute, Func<object, bool> canexecute)
		{
			ExecuteCommand = execute;
			CanExecuteCommand = canexecute;
		}

		public event EventHandler CanExecuteChanged
		{
			// Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute itself.
			add { CommandManager.RequerySuggested += value; }
			remove { CommandManager.RequerySuggested -= value; }
		}

		public bool CanExecute(object parameter)
		{
			return CanExecuteCommand(parameter);
		}

		public void Execute(object parameter)
		{
			ExecuteCommand(parameter);
		}
	}
}
