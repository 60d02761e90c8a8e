/*
 * Runs batches of selection-driven jobs behind a modal progress dialog, starts image and video
 * downloads for materials in shared pools, loads bitmaps from disk and gates operations on account
 * permission flags. Each Run method builds a ProgressGroup from a selection step and a creation
 * step. The selection step calls the caller's selector and stores the total key count and the
 * selection list in its Tag. The creation step reads that Tag through its parent argument and
 * turns each selection into child progress items. The group is started before PopupShowDialog is
 * called, and the method returns the TaskProgress Result after that call returns.
 */
namespace Prilarix.QianChuan.Client.Tasks;
using global::System;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Collections;
using global::System.Threading;
using global::System.Data;
using global::ICSharpCode.AvalonEdit;
using global::ICSharpCode.AvalonEdit.Document;
using global::System.Diagnostics;
using global::System.Windows;
using global::System.Windows.Controls;
using global::System.Windows.Controls.Primitives;
using global::System.Windows.Data;
using global::System.Windows.Media;
using global::System.Windows.Input;
using global::System.Windows.Media.Imaging;
using global::System.Windows.Threading;
using global::Prilarix.Common;
using global::Prilarix.QianChuan;
using global::Prilarix.QianChuan.Client.Controls;
using global::Prilarix.QianChuan.Client.Controls.Progress;
using global::Prilarix.QianChuan.Client.Controls.Custom;
using global::Prilarix.QianChuan.Client.Controls.Interface;
using global::Prilarix.QianChuan.Helper;
using global::Prilarix.QianChuan.Client.Common;
using global::QuaveNor;
using global::QuaveNor.Feed.Qianchuan;
using global::Prilarix.Login.V4;
using global::QuaveNor.Ellanix;
using global::QuaveNor.Ellanix.V4;
using global::L19W7yWKaFCBLiGyqI;
using File = global::System.IO.File;
using Download = global::QuaveNor.Feed.Qianchuan.Download;
using EPlatform = global::Prilarix.Common.EPlatform;

static class TaskDialogHelper
{
    /// <summary>
    /// Assigned as the Key of the selection step in all three Run methods, so every run's selection
    /// step carries this same key.
    /// </summary>
    internal static readonly string SelectKeyTaskKey = Alug1yBJKNGtKrmXmb.QGMVo7htPy(294);
    /// <summary>
    /// Being static, this one queue receives the items of every RunQueuedTasks call, including
    /// calls that come through the alias methods below.
    /// </summary>
    internal static DispatchTask TaskQueue = new DispatchTask(10);

    /// <summary>
    /// Each selection yields exactly one progress item, which is started with RunAsync as soon as
    /// createTask returns it, before the next selection is processed.
    /// </summary>
    internal static IResult RunTasks<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, IProgress> createTask, string title = "发布数据")
	{
		var group = new ProgressGroup(title);
		var selectKey = new Progress(Alug1yBJKNGtKrmXmb.QGMVo7htPy(198));
		selectKey.Key = TaskDialogHelper.SelectKeyTaskKey;
		selectKey.StartRunFunction = (p, parent) =>
		{
			try
			{
				var keys = getSelectedKeys();
				var count = 0;
				foreach (var d in keys)
				{
					// Sums the keys across all selections, so two selections holding 3 and 4 keys
					// give a count of 7.
					count += d.keys.Count;
				}
				// Layout is [0] count, [1] selection list; the creation step checks for at least
				// two elements and reads index 1, so this order must be kept.
				selectKey.Tag = new object[] { count, keys };
				return ProgressState.OVER;
			}
			catch (Exception ex)
			{
				Logger.Error("TaskDialogHelper" + " func GetSelectedKeyS error...", ex);
				return ProgressState.ERROR;
			}
		};

		var taskCreate = new Progress("遍历创建上传任务");
		taskCreate.StartRunFunction = (p, parent) =>
		{
			var keys2 = parent.Tag as object[];
			// Returns ERROR when the parent's Tag is not an object array of two or more elements,
			// for example when the selector threw and no Tag was set.
			if (keys2 == null || keys2.Length < 2)
			{
				return ProgressState.ERROR;
			}

			var selectKeys = keys2[1] as List<QuaveNor.Ellanix.V4.SelectedIndex<T>>;
			if (keys2 == null)
			{
				return ProgressState.ERROR;
			}

			var tasks = new List<IProgress>();
			foreach (var d in selectKeys)
			{
				var taskItem = createTask(d);
				tasks.Add(taskItem);
				taskItem.RunAsync();
			}

			// Children are added only after creation finishes, so the group's item list grows
			// while it is already running.
			group.AddChild(tasks.ToArray());
			return ProgressState.OVER;
		};

		selectKey.SetNext(taskCreate);
		group.AddChild(selectKey, taskCreate);
		// Only the selection step is started here; the creation step is linked to it by SetNext
		// rather than started directly.
		group.StartRunFunction = (pitem) =>
        {
			selectKey.RunAsync();
		};
		// The TaskProgress wrapping the group is the content shown in the dialog, and its Result
		// is what the method returns.
		var result = new TaskProgress(group, "");
		group.RunAsync();
		ShellWindow.PopupShowDialog(title, result, Application.Current.MainWindow);
		return result.Result;
	}

	/// <summary>
	/// Unlike RunTasks, a selection may yield several items, and none is started in the creation
	/// step: each is handed to the shared TaskQueue, and completed items report their success and
	/// failure counts back to the dialog.
	/// </summary>
	internal static IResult RunQueuedTasks<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<IProgress>> createTasks, string title = "发布数据")
	{
		var group = new ProgressGroup(title);
		// Declared before the step closures so the completion callbacks can capture it; it is
		// assigned before group.RunAsync, and the null-conditional call covers a callback that
		// fires while it is still null.
		TaskProgress itemResult = null;
		var selectKey = new Progress(Alug1yBJKNGtKrmXmb.QGMVo7htPy(198));
		selectKey.Key = TaskDialogHelper.SelectKeyTaskKey;
		selectKey.StartRunFunction = (p, parent) =>
		{
			try
			{
				var keys = getSelectedKeys();
				var count = 0;
				foreach (var d in keys)
				{
					count += d.keys.Count;
				}
				selectKey.Tag = new object[] { count, keys };
				return ProgressState.OVER;
			}
			catch (Exception ex)
			{
				Logger.Error("TaskDialogHelper" + " func GetSelectedKeyS error...", ex);
				return ProgressState.ERROR;
			}
		};

		var taskCreate = new Progress("遍历创建上传任务");
		taskCreate.StartRunFunction = (p, parent) =>
		{
			var keys2 = parent.Tag as object[];
			if (keys2 == null || keys2.Length < 2)
			{
				return ProgressState.ERROR;
			}

			var selectKeys = keys2[1] as List<QuaveNor.Ellanix.V4.SelectedIndex<T>>;
			if (keys2 == null)
			{
				return ProgressState.ERROR;
			}

			var tasks = new List<IProgress>();
			foreach (var d in selectKeys)
			{
				foreach(var vo in createTasks(d))
                {
					tasks.Add(vo);
					// Only items whose Tag is an MTaskProgressTip feed counts to the dialog; items
					// with any other Tag complete without reporting.
					vo.CompleteCallback += pitem =>
					{
						var sucessItem = pitem.Tag as MTaskProgressTip;
						if (sucessItem != null)
						{
							itemResult?.ReportValue(sucessItem.Sucessed, sucessItem.Failed);
						}
					};
				}
			}

			group.AddChild(tasks.ToArray());

            // The foreach variable is captured fresh on each iteration, so every queue item runs
            // its own progress rather than the last one.
            foreach (var d in tasks)
            {
                TaskQueue.AddTask(new TaskQueueItem { TaskExecuteFun = (tsate) =>
				{
					// Run is called rather than RunAsync, so the work happens on whatever thread
					// the queue uses to execute the item.
					d.Run();
                } });
            }
			return ProgressState.OVER;
		};

		// Five steps whose start functions return OVER at once; they are linked after the creation
		// step and added to the group as further children.
		var downloadImageProgresss = new List<Progress>()
        {
			new Progress{StartRunFunction=(p, parent) =>
			{
				return ProgressState.OVER;
			} },
			new Progress
			{
				StartRunFunction=(p, parent) =>
				{
					return ProgressState.OVER;
				}
			},
			new Progress
			{
				StartRunFunction=(p, parent) =>
				{
					return ProgressState.OVER;
				}
			},
			new Progress
			{
				StartRunFunction=(p, parent) =>
				{
					return ProgressState.OVER;
				}
			},new Progress
			{
				StartRunFunction=(p, parent) =>
				{
					return ProgressState.OVER;
				}
			},

        };

		selectKey.SetNext(taskCreate);
		taskCreate.SetNext(downloadImageProgresss.ToArray());
		group.AddChild(selectKey, taskCreate);
		group.AddChild(downloadImageProgresss.ToArray());
		group.StartRunFunction = (pitem) =>
		{
			selectKey.RunAsync();
		};
		itemResult = new TaskProgress(group, "");
		group.RunAsync();

		ShellWindow.PopupShowDialog(title, itemResult, Application.Current.MainWindow);
		return itemResult.Result;
	}

	/// <summary>
	/// Same flow as RunTasks, but the dialog content is built with the given messages and details
	/// lists, either of which may be left null.
	/// </summary>
	internal static IResult RunTasksWithMessages<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, IProgress> createTask, string title = "发布数据", List<string> messages = null, List<string> details = null)
	{
		var group = new ProgressGroup(title);
		var selectKey = new Progress(Alug1yBJKNGtKrmXmb.QGMVo7htPy(198));
		selectKey.Key = TaskDialogHelper.SelectKeyTaskKey;
		selectKey.StartRunFunction = (p, parent) =>
		{
			try
			{
				var keys = getSelectedKeys();
				var count = 0;
				foreach (var d in keys)
				{
					count += d.keys.Count;
				}
				selectKey.Tag = new object[] { count, keys };
				return ProgressState.OVER;
			}
			catch (Exception ex)
			{
				Logger.Error("TaskDialogHelper" + " func GetSelectedKeyS error...", ex);
				return ProgressState.ERROR;
			}
		};

		var taskCreate = new Progress("遍历创建上传任务");
		taskCreate.StartRunFunction = (p, parent) =>
		{
			var keys2 = parent.Tag as object[];
			if (keys2 == null || keys2.Length < 2)
			{
				return ProgressState.ERROR;
			}

			var selectKeys = keys2[1] as List<QuaveNor.Ellanix.V4.SelectedIndex<T>>;
			if (keys2 == null)
			{
				return ProgressState.ERROR;
			}

			var tasks = new List<IProgress>();
			foreach (var d in selectKeys)
			{
				var taskItem = createTask(d);
				tasks.Add(taskItem);
				taskItem.RunAsync();
			}

			group.AddChild(tasks.ToArray());
			return ProgressState.OVER;
		};

		selectKey.SetNext(taskCreate);
		group.AddChild(selectKey, taskCreate);
		group.StartRunFunction = (pitem) =>
		{
			selectKey.RunAsync();
		};
		var result = new TaskProgress(group, messages, details);
		group.RunAsync();
		ShellWindow.PopupShowDialog(title, result, Application.Current.MainWindow);
		return result.Result;
	}

	/// <summary>
	/// The caller's action gets the CustomProgress on a thread-pool worker queued before the dialog
	/// is shown, so it may start reporting before the dialog appears.
	/// </summary>
	internal static void ShowCustomProgress(string title, string sucessTip, Action<CustomProgress> action, Window owner = null)
	{
		Prilarix.QianChuan.InvokeHelper.Invoke(() =>
		{
			var customProgress = new CustomProgress(sucessTip);
			ThreadPoolHelper.Work(() =>
			{
				action?.Invoke(customProgress);
			}, "");

			ShellWindow.PopupShowDialog(title, customProgress, Application.Current.MainWindow);
		});
	}

	/// <summary>
	/// Returns null when the file does not exist or when any step throws; the error is logged in
	/// the second case.
	/// </summary>
	internal static BitmapImage LoadBitmapImage(string path)
	{
		try
		{
			if (!File.Exists(path))
			{
				return null;
			}

			var bitmapImage = new BitmapImage();
			bitmapImage.BeginInit();
			// OnLoad makes EndInit decode the whole image, so the stream can be disposed right
			// after, and reading the bytes up front means the file is not held open.
			bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
			using (Stream stream = new MemoryStream(File.ReadAllBytes(path)))
			{
				bitmapImage.StreamSource = stream;
				bitmapImage.EndInit();
				// Freezing makes the bitmap read-only, so it can be used from threads other than
				// the one that built it.
				bitmapImage.Freeze();
			}

			return bitmapImage;
		}
		catch (Exception ex)
		{
			Logger.Error(Alug1yBJKNGtKrmXmb.QGMVo7htPy(218), ex);
			return null;
		}
	}

	/// <summary>
	/// Image and video downloads are deduplicated independently, so one may be skipped while the
	/// other starts.
	/// </summary>
	internal static void DownloadMaterial(long materialId, string name)
	{
		DownloadImage(materialId, name);
		DownloadVideo(materialId, name);
	}

	private static void DownloadImage(long materialId, string name)
	{
		// The key combines platform, download kind and material id, giving one pool entry per
		// material for each kind.
		var key = SDKTools.GetProgressKey(EPlatform.Qianchuan, EProgressKeyFlag.DownImage, materialId);
		var preProgress = AppConfig.DownMaterialImagePool.GetPogressByKey(key);
		// A download still running or preparing is left alone; an entry in any other state leads
		// to a new progress being created and added to the pool.
		if (preProgress != null && (preProgress.State == ProgressState.RUNING || preProgress.State == ProgressState.PERPARE))
		{
			return;
		}

		var downProgress = new ProgressGroup(name);
		downProgress.Key = key;
		// The material id is kept in Tag so a pool entry can be traced back to its material.
		downProgress.Tag = materialId;
		downProgress.Over = ProgressOver.IGNORE;
		Download.DownloadImage(materialId, downProgress);
		AppConfig.DownMaterialImagePool.Add(downProgress);
	}

	/// <summary>
	/// Mirrors DownloadImage but uses the video flag and pool; unlike DownloadImage, it is
	/// reachable from outside this class.
	/// </summary>
	internal static void DownloadVideo(long materialId, string name)
	{
		var key = SDKTools.GetProgressKey(EPlatform.Qianchuan, EProgressKeyFlag.DownVideo, materialId);
		var preProgress = AppConfig.DownMaterialVideoPool.GetPogressByKey(key);
		if (preProgress != null && (preProgress.State == ProgressState.RUNING || preProgress.State == ProgressState.PERPARE))
		{
			return;
		}

		var downProgress = new ProgressGroup(name);
		downProgress.Key = key;
		downProgress.Tag = materialId;
		downProgress.Over = ProgressOver.IGNORE;
		Download.DownloadVideo(materialId, downProgress);
		AppConfig.DownMaterialVideoPool.Add(downProgress);
	}

	// The names KeywordControl gives these (Management.IsPermission, Management.Execute): the same check
	// and the same runs, by whether a selection makes one task or a list of them.
	internal static bool IsPermission(EPermissionOper oper) => CheckPermission(oper);

	// AccountControl's name for the same check (Permissions.Check).
	internal static bool Check(EPermissionOper oper) => CheckPermission(oper);

	/// <summary>
	/// The compiler picks between these two Execute overloads from the return type of the
	/// createTask lambda.
	/// </summary>
	internal static IResult Execute<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, IProgress> createTask, string title = "发布数据") => RunTasks(getSelectedKeys, createTask, title);

	internal static IResult Execute<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<IProgress>> createTasks, string title = "发布数据") => RunQueuedTasks(getSelectedKeys, createTasks, title);

	// IdeaControl's name for the queued runs (ShellProgressor.BeginInvoke).
	internal static IResult BeginInvoke<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<IProgress>> createTasks, string title = "发布数据") => RunQueuedTasks(getSelectedKeys, createTasks, title);

	// PlanControl's names for the same check and the queued runs (Permission.IsChecked/CanWrite, Permission.FreshAcc_PlanReport).
	internal static bool IsChecked(EPermissionOper oper) => CheckPermission(oper);

	internal static bool CanWrite(EPermissionOper oper) => CheckPermission(oper);

	internal static IResult FreshAcc_PlanReport<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<IProgress>> createTasks, string title = "发布数据") => RunQueuedTasks(getSelectedKeys, createTasks, title);

	/// <summary>
	/// Only copy, editor and add can be granted, each from its own flag on AppConfig.PerDetail; any
	/// other operation, or a false flag, shows the trial window and returns false. For example, add
	/// with isadds false opens the window and returns false.
	/// </summary>
	internal static bool CheckPermission(EPermissionOper oper)
	{
		try
		{
			switch (oper)
			{
				case EPermissionOper.copy:
					if (AppConfig.PerDetail.iscopy)
					{
						return true;
					}

					break;
				case EPermissionOper.editor:
					if (AppConfig.PerDetail.iseditor)
					{
						return true;
					}

					break;
				case EPermissionOper.add:
					if (AppConfig.PerDetail.isadds)
					{
						return true;
					}

					break;
			}

			// ShowDialog blocks until the window closes, and false is returned whatever the user
			// does in it.
			var w = new ApplyForATrial();
			w.Owner = Application.Current.MainWindow;
			w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			w.ShowDialog();
			return false;
		}
		catch (Exception ex)
		{
			// A failure while checking or showing the window is logged and treated as denied.
			Logger.Error(Alug1yBJKNGtKrmXmb.QGMVo7htPy(248), ex);
			return false;
		}
	}
}
