/*
 * Models the response for one batch task: a summary of the task's identity, status, times and
 * counts, a list of per-object results, and page information. The three classes are plain property
 * bags over private fields with no validation or logic, so whatever fills them decides every
 * value.
 */
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    public class getBatchAsyncResponseSpecification
    {
		// summary
		private summary summaryValue;
		public summary summary
		{
			get { return summaryValue; }
			set { summaryValue = value; }
		}

		// list
		private List<BatchAsyncResponse> listValue;
		/// <summary>
		/// Reference fields start as null, so list stays null until something sets it; nothing here
		/// creates an empty list, so check before iterating.
		/// </summary>
		public List<BatchAsyncResponse> list
		{
			get { return listValue; }
			set { listValue = value; }
		}

		// page_info
		private PageInfo pageInfo;
		public PageInfo page_info
		{
			get { return pageInfo; }
			set { pageInfo = value; }
		}
	}

	/// <summary>
	/// Unset long fields read as 0 and unset string fields as null.
	/// </summary>
	public class summary
	{
		// task_id
		private long taskId;
		public long task_id
		{
			get { return taskId; }
			set { taskId = value; }
		}

		// task_name
		private string taskName;
		public string task_name
		{
			get { return taskName; }
			set { taskName = value; }
		}

		// task_type
		private string taskType;
		public string task_type
		{
			get { return taskType; }
			set { taskType = value; }
		}

		// task_scope
		private string taskScope;
		public string task_scope
		{
			get { return taskScope; }
			set { taskScope = value; }
		}

		// status
		private string statusValue;
		public string status
		{
			get { return statusValue; }
			set { statusValue = value; }
		}

		// result_status
		private string resultStatus;
		public string result_status
		{
			get { return resultStatus; }
			set { resultStatus = value; }
		}

		// created_time
		private long createdTime;
		/// <summary>
		/// Both times are raw longs with no unit or conversion applied here, and end_time holds 0
		/// until it is set.
		/// </summary>
		public long created_time
		{
			get { return createdTime; }
			set { createdTime = value; }
		}

		// end_time
		private long endTime;
		public long end_time
		{
			get { return endTime; }
			set { endTime = value; }
		}

		// success_count
		private long successCount;
		/// <summary>
		/// The three counts are stored independently; nothing checks that they add up to the number
		/// of entries in list.
		/// </summary>
		public long success_count
		{
			get { return successCount; }
			set { successCount = value; }
		}

		// fail_count
		private long failCount;
		public long fail_count
		{
			get { return failCount; }
			set { failCount = value; }
		}

		// system_error_count
		private long systemErrorCount;
		public long system_error_count
		{
			get { return systemErrorCount; }
			set { systemErrorCount = value; }
		}

		// progress
		private long progressValue;
		public long progress
		{
			get { return progressValue; }
			set { progressValue = value; }
		}
	}

	/// <summary>
	/// One result entry in list, pairing a scope object's id and name with its result type and
	/// message text.
	/// </summary>
	public class BatchAsyncResponse
	{
		// scope_object_id
		private long scopeObjectId;
		public long scope_object_id
		{
			get { return scopeObjectId; }
			set { scopeObjectId = value; }
		}

		// scope_object_name
		private string scopeObjectName;
		public string scope_object_name
		{
			get { return scopeObjectName; }
			set { scopeObjectName = value; }
		}

		// detail_result_type
		private string detailResultType;
		public string detail_result_type
		{
			get { return detailResultType; }
			set { detailResultType = value; }
		}

		// message
		private string messageValue;
		public string message
		{
			get { return messageValue; }
			set { messageValue = value; }
		}
	}
}
