/*
 * Parameters for fetching one batch task's results: the account and task ids, plus optional
 * paging.
 */
using System;

namespace QuaveNor.Tencent.Api
{
	public class getBatchAsyncRequestSpecification
    {
		// 账户 ID
		private long accountId;
		public long account_id
		{
			get { return accountId; }
			set { accountId = value; }
		}

		// page
		private Nullable<long> pageValue;
		/// <summary>
		/// Nullable, so paging can be left unset, unlike account_id and task_id, which read as 0
		/// when never assigned.
		/// </summary>
		public Nullable<long> page
		{
			get { return pageValue; }
			set { pageValue = value; }
		}

		// page_size
		private Nullable<long> pageSize;
		public Nullable<long> page_size
		{
			get { return pageSize; }
			set { pageSize = value; }
		}

		// 任务 ID
		private long taskId;
		public long task_id
		{
			get { return taskId; }
			set { taskId = value; }
		}
	}
}
