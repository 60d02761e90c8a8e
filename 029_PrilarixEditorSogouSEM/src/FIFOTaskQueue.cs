/*
 * Runs queued actions one at a time, in the order they were added, on a single background thread
 * that each manager starts in its constructor. AddTask puts an item into a blocking collection.
 * The worker blocks on Take and calls TaskFun with the item's parameter array, logging any
 * exception so the loop keeps running. ClearTask drains pending items but does not stop one
 * already running.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

namespace Prilarix.Editor.SogouSEM
{
	public class FIFOTaskItem
	{
		public bool TaskCancel = false;
		public object[] TaskParam;
		/// <summary>
		/// 任务执行函数
		/// </summary>
		public Action<object> TaskFun;

		public FIFOTaskItem(Action<object> aTaskFun, params object[] aTaskParam)
		{
			TaskCancel = false;
			TaskFun = aTaskFun;
			TaskParam = aTaskParam;
		}
	}

	public class FIFOTaskQueueManager
	{
		private BlockingCollection<FIFOTaskItem> backgroundQueue;

		private Thread thread = null;
		public FIFOTaskQueueManager()
		{
			backgroundQueue = new BlockingCollection<FIFOTaskItem>();
			if (thread == null)
			{
				thread = new Thread(new ParameterizedThreadStart(backgroundWorker_DoWork));
				thread.IsBackground = true;
				thread.Start();
			}
		}

		/// <summary>
		/// 清空任务
		/// </summary>
		public void ClearTask()
		{
			try
			{
				if (backgroundQueue == null) { return; }
				while (backgroundQueue.Count > 0)
				{
					FIFOTaskItem item;
					backgroundQueue.TryTake(out item);
				}

			}
			catch (Exception e)
			{
				SogouLog.Log.Error("停止其他正在运行的任务", e);
			}
		}
		/// <summary>
		/// 添加写表任务
		/// </summary>
		/// <param name="state"></param>
		public void AddTask(FIFOTaskItem state)
		{
			try
			{
				
				//当队列构建起来以后，每次AddTask，只是往队列里边填充内容
				backgroundQueue.Add(state);
			}
			catch (Exception e)
			{
				SogouLog.Log.Error("AddTask", e);
			}
		}
		/// <summary>
		/// 任务执行线程
		/// </summary>
		/// <param name="e"></param>
		private void backgroundWorker_DoWork(object e)
		{
			while (true)
			{
				try
				{
					FIFOTaskItem task = backgroundQueue.Take();
					if (task.TaskFun != null)
					{
						// The whole parameter array is passed as the single object argument, so
						// the callback must cast it back to object[].
						task.TaskFun(task.TaskParam);
					}

				}
				catch (Exception ex)
				{
					SogouLog.Log.Error("backgroundWorker_DoWork", ex);
				}
			}
		}
	}
}
