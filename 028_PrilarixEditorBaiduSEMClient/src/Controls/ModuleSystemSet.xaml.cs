/*
 * Code-behind for a settings popup whose buttons open folders in the shell or zip a folder under
 * the application base directory into a file the user picks. The three folder buttons first send a
 * tracking click. The popup's result is a Result<string> created in the constructor; ResultFilter
 * and GetValue hand back Result.Success(), and SetValue passes data to Result.Success.
 */
using Prilarix.Common;
using onqGaH5fyXK3ED2GmH;
using PysCD2ned5p5o9KX8a;
using rbfIxrGmYStpA1KjPD;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using DialogResult = System.Windows.Forms.DialogResult;
using Environment = System.Environment;
using User = QuaveNor.Ellanix.V4.User;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// ModuleSystemSet.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleSystemSet : UserControlPopup, IResultFilter<string>
	{
		/// <summary>
		/// Created in the constructor before InitializeComponent, so Result is non-null from the
		/// start.
		/// </summary>
		private Result<string> _result;

		public Result<string> Result
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_result = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleSystemSet()
		{
			j0rib1ksmPUI67k2kB.djfxaqNznNiRs();
			_result = new Result<string>();
			InitializeComponent();
			JwButton_DataBasePath.Click += new RoutedEventHandler(JwButton_DataBasePath_Click);
			JwButton_LogPath.Click += new RoutedEventHandler(JwButton_LogPath_Click);
			JwButton_ProgramPath.Click += new RoutedEventHandler(JwButton_ProgramPath_Click);
			JwButton_GetlogZip.Click += new RoutedEventHandler(JwButton_GetlogZip_Click);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_GetlogZip_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// If this path is missing or does not exist (Directory.Exists returns false for
				// null), the dialog opens on the desktop instead.
				string openPathEvent = DataManager.Methods.GetOpenPathEvent(0);
				SaveFileDialog dialog = new SaveFileDialog
				{
					InitialDirectory = (Directory.Exists(openPathEvent) ? openPathEvent : Environment.GetFolderPath(Environment.SpecialFolder.Desktop)),
					Filter = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50368),
					FileName = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50392) + DateTime.Now.ToString(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50402))
				};
				// Cancelling returns before anything is zipped.
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// This is the same folder, built from the same string, that the LogPath button
				// opens.
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50434));
				// When the source folder is absent, a message is shown and no archive is written.
				if (!Directory.Exists(path))
				{
					MessageBox.Show(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50494));
					return;
				}
				// The folder is the source and the dialog's chosen path is the destination; the
				// process started next receives that path after a prefix.
				ZipHelper.ZipFile(path, dialog.FileName);
				Process.Start(new ProcessStartInfo(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50444))
				{
					Arguments = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50472) + dialog.FileName
				});
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50516), value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_ProgramPath_Click(object sender, RoutedEventArgs e)
		{
			// Tracking runs before the try. All three path buttons share the code and first label,
			// and only the second label differs.
			TrackingManager.ClickAsync(ETrackCode.Button, 1003000L, j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50568), j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50586));
			try
			{
				string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
				// The existence check means a missing folder silently does nothing instead of
				// reaching Process.Start.
				if (Directory.Exists(baseDirectory))
				{
					Process.Start(baseDirectory);
				}
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50602), value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_LogPath_Click(object sender, RoutedEventArgs e)
		{
			TrackingManager.ClickAsync(ETrackCode.Button, 1003000L, j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50568), j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50658));
			try
			{
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50434));
				if (Directory.Exists(path))
				{
					Process.Start(path);
				}
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50602), value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_DataBasePath_Click(object sender, RoutedEventArgs e)
		{
			TrackingManager.ClickAsync(ETrackCode.Button, 1003000L, j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50568), j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50676));
			try
			{
				// Example: Connection "D:\Data", UserId 5 and OrgId 7 give "D:\Data\5\7". If the
				// setting is null, ?. passes null to Path.Combine, which throws, and the catch
				// below handles it.
				string path = Path.Combine(Operation.GetSetting(Sem.DataBase.Name)?.Connection, User.UserId.ToString(), User.OrgId.ToString());
				if (Directory.Exists(path))
				{
					Process.Start(path);
				}
				else if (Directory.Exists(Prilarix.Data.V3.Config.GetSetting(Sem.DataBase.Name).Connection))
				{
					// This fallback reads Connection from Config.GetSetting, not from
					// Operation.GetSetting. If neither folder exists, nothing opens.
					Process.Start(Prilarix.Data.V3.Config.GetSetting(Sem.DataBase.Name).Connection);
				}
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(50694), value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<string> GetValue()
		{
			// The return value of Result.Success() is returned directly; Result itself is not
			// reassigned.
			return Result.Success();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(string data)
		{
			// The value returned by Success(data) is discarded.
			Result.Success(data);
		}
	}
}
