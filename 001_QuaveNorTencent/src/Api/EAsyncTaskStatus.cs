using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Async task states, from pending and processing to expired, completed or cancelled, each with
	/// a Chinese label; PENDING is 0.
	/// </summary>
	public enum EAsyncTaskStatus
	{
		[AttachBinderData("待处理")]
		TASK_STATUS_PENDING,
		[AttachBinderData("处理中")]
		TASK_STATUS_PROCESSING,
		[AttachBinderData("任务超时")]
		TASK_STATUS_EXPIRED,
		[AttachBinderData("任务完成")]
		TASK_STATUS_COMPLETED,
		[AttachBinderData("任务取消")]
		TASK_STATUS_CANCELLED
	}
}
