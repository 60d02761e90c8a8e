using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Async task types; the hourly ad report is the only member, so also the default.
	/// </summary>
	public enum EAsyncTaskType
	{
		[AttachBinderData("广告小时报表数据")]
		TASK_TYPE_AD_HOURLY_REPORT
	}
}
