/*
 * Describes task records identified by product, platform, account, task type and run type, and
 * passes list, edit and delete requests on to static delegates that callers assign. A forwarding
 * call with no delegate set does nothing, and the int-returning methods then return 0, as they
 * also do for a null or empty batch.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace QuaveNor.Ellanix.V4
{
	public class TaskRecord
	{
		public class TaskRecordItem
		{
			public EProduct Product { get; set; }

			public EPlatform Plat { get; set; }

			public long AccountId { get; set; }

			public string AccountName { get; set; }

			public ETaskType TaskType { get; set; }

			public ERunType RunType { get; set; }

			public DateTime? CreateTime { get; set; }

			public DateTime? CompleteTime { get; set; }

			public ETaskRecordState? State { get; set; }

			public DateTime? UpdateTime { get; set; }

			public object Tag { get; set; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TaskRecordItem()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TaskRecordItem(EProduct product, EPlatform plat, long accountId, ETaskType taskType, ERunType runType)
			{
				Product = product;
				Plat = plat;
				AccountId = accountId;
				TaskType = taskType;
				RunType = runType;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TaskRecordItem(EProduct product, EPlatform plat, long accountId, ETaskType taskType, ERunType runType, string accountName, object tag = null)
				: this(product, plat, accountId, taskType, runType)
			{
				AccountName = accountName;
				// UpdateTime starts one day before CreateTime, so a new record already looks a day
				// out of date since its last update.
				CreateTime = DateTime.Now;
				UpdateTime = DateTime.Now.AddDays(-1.0);
				State = ETaskRecordState.WaitDownload;
				Tag = tag;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool Equals(object obj)
			{
				if (!(obj is TaskRecordItem taskRecordItem))
				{
					return false;
				}
				// Two items are equal when their key strings match, so AccountName, times, State
				// and Tag are ignored; GetHashCode hashes the same string, so hashed collections
				// agree with Equals.
				return taskRecordItem.ToString() == ToString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int GetHashCode()
			{
				return ToString().GetHashCode();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				// For account 42 this reads like Product_Plat_42_TaskType_RunType, with each enum
				// printed by its name.
				return $"{Product}_{Plat}_{AccountId}_{TaskType}_{RunType}";
			}
		}

		public enum ETaskRecordState
		{
			NoPer = 1,
			Pause,
			WaitDownload,
			Downloading,
			Error
		}

		public static Func<TaskRecordItem[], int> ListEvent;

		public static Func<TaskRecordItem[], int> EditEvent;

		public static Action<TaskRecordItem[]> AsynEditEvent;

		public static Func<EProduct, EPlatform, long, ETaskType, ERunType, int> DeleteEvent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int List(params TaskRecordItem[] datas)
		{
			if (datas == null || datas.Length == 0)
			{
				return 0;
			}
			return ListEvent?.Invoke(datas) ?? 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int Edit(params TaskRecordItem[] datas)
		{
			if (datas == null || datas.Length == 0)
			{
				return 0;
			}
			return EditEvent?.Invoke(datas) ?? 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AsynEdit(params TaskRecordItem[] datas)
		{
			if (datas != null && datas.Length != 0)
			{
				// The asynchronous variant returns nothing, so callers get no count of edited
				// items.
				AsynEditEvent?.Invoke(datas);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Delete(EProduct product, EPlatform plat, long accountId, ETaskType taskType, ERunType runType)
		{
			// Unlike the others, Delete has no input guard and returns nothing; it is silently
			// skipped when DeleteEvent is unset.
			DeleteEvent?.Invoke(product, plat, accountId, taskType, runType);
		}
	}
}
