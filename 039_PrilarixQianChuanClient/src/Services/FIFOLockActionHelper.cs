/*
 * Funnels background work into one shared FIFOTaskQueueManager, which the static constructor
 * creates before any member runs. Each helper wraps a delegate and its parameters in a
 * FIFOTaskItem and enqueues it. LoadData queues the data loader, AddEmptyTask queues a no-op, and
 * QueueLoadPerDetail queues fetching permission detail 308 into AppConfig.PerDetail. LoadPerDetail
 * does that same fetch on the caller's thread, and its object parameter matches the Action<object>
 * shape of a queued task.
 */
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Model;
using QuaveNor.Ellanix.V4;
using System;
// The queue the TouTiao Bll keeps (Prilarix.TouTiao.Helper); the QianChuan Bll has no copy of its own.
using FIFOTaskItem = Prilarix.TouTiao.Helper.FIFOTaskItem;
using FIFOTaskQueueManager = Prilarix.TouTiao.Helper.FIFOTaskQueueManager;

namespace Prilarix.QianChuan.Client.Services
{
	internal class FIFOLockActionHelper
	{
		private static FIFOTaskQueueManager TaskQueue;

		internal static void AddTask(Action<object> task, params object[] aTaskParam)
		{
            FIFOTaskItem taskItem = new FIFOTaskItem(task, aTaskParam);
            FIFOLockActionHelper.TaskQueue.AddTask(taskItem);
		}

		internal static void LoadData()
		{
            FIFOLockActionHelper.AddTask(delegate (object o)
            {
                DataLoader.LoadData();
            });
		}

		internal static void AddEmptyTask()
		{
			FIFOLockActionHelper.AddTask(delegate (object obj)
			{
			});
		}

		internal static void QueueLoadPerDetail()
		{
			FIFOLockActionHelper.AddTask(delegate (object obj)
			{
				try
				{
					Result<Permission.Data<MFeedQianchuanPerDetail>> result = Permission.Get<MFeedQianchuanPerDetail>(308);
					// On a failed status or missing data the previous PerDetail value stays;
					// exceptions are logged and swallowed so the queued task does not throw.
					if (result.Status == ResutStatus.Success && result.Data != null)
					{
						Prilarix.QianChuan.AppConfig.PerDetail = result.Data.Detail;
					}
				}
				catch (Exception ex)
				{
                    LogHelper.Log.Error("FIFOLockActionHelper.LoadPerDetail()", ex);
				}
			});
		}

		internal static void LoadPerDetail(object o)
		{
			try
			{
				Result<Permission.Data<MFeedQianchuanPerDetail>> result = Permission.Get<MFeedQianchuanPerDetail>(308);
				if (result.Status == ResutStatus.Success && result.Data != null)
				{
					Prilarix.QianChuan.AppConfig.PerDetail = result.Data.Detail;
				}
			}
			catch (Exception ex)
			{
                LogHelper.Log.Error("FIFOLockActionHelper.LoadPerDetail()", ex);
			}
		}

		static FIFOLockActionHelper()
		{
			FIFOLockActionHelper.TaskQueue = new FIFOTaskQueueManager();
		}
	}
}
