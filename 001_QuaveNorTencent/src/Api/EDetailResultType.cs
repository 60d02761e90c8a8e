using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Outcome of one task detail: not yet processed, failed, succeeded or unknown system error,
	/// each labelled in Chinese; PENDING is 0.
	/// </summary>
	public enum EDetailResultType
	{
		[AttachBinderData("未处理")]
		TASK_DETAIL_RESULT_TYPE_PENDING,
		[AttachBinderData("失败")]
		TASK_DETAIL_RESULT_TYPE_FAIL,
		[AttachBinderData("成功")]
		TASK_DETAIL_RESULT_TYPE_SUCCESS,
		[AttachBinderData("未知异常")]
		TASK_DETAIL_RESULT_TYPE_SYSTEM_ERROR
	}
}
